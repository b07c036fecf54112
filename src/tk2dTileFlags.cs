using System;

/// <summary>
/// Flag bits sit in the top byte, so a tile id in the low 24 bits can share one int; combine with
/// bitwise OR, e.g. FlipX|Rot90 = 0x05000000.
/// </summary>
[Flags] public enum tk2dTileFlags {
                    /// NoFlags
  None                 = 0x00000000,
                    /// Flip horizontal
  FlipX                = 0x01000000,
                    /// Flip vertical
  FlipY                = 0x02000000,
                    /// Rotate 90 degrees
  Rot90                = 0x04000000
};
