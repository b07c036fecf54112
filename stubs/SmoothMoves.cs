// Stand-in for the SmoothMoves 2D bone animation library: a bone animation that only remembers which bones are hidden.
using System.Collections.Generic;
using UnityEngine;

namespace SmoothMoves
{
	public class BoneAnimation : MonoBehaviour
	{
		private readonly Dictionary<string, bool> m_hiddenBones = new Dictionary<string, bool>();

		public void HideBone(string boneName, bool hide)
		{
			m_hiddenBones[boneName] = hide;
		}

		public bool IsBoneHidden(string boneName)
		{
			bool hidden;
			m_hiddenBones.TryGetValue(boneName, out hidden);
			return hidden;
		}
	}
}
