namespace AnimationOrTween
{
	/// <summary>
	/// What to do when the playback ends.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Sign matches Direction, so the value compares directly with the direction that just
		/// finished playing.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	};

	public enum Direction
	{
		/// <summary>
		/// Toggle is zero, leaving Reverse and Forward as opposite signs.
		/// </summary>
		Reverse = -1,
		Toggle  = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do if the tweening object is disabled?
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}
}
