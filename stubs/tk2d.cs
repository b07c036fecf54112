// Stand-in for the 2D Toolkit (tk2d) sprite library: the sprite collection type, named by the game's interfaces only.
public class tk2dSpriteCollectionData
{
}
