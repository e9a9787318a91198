using System;
using System.Collections.Generic;

namespace ESM
{
	public enum Enemies
	{
		SHARK,
		SOLDIER,
		F16
	}

	[Serializable]
	public class ISMLevelDTO : ISceneDTO
	{
		public int levelNumber;
		public float time;
		public int bullets;
		public bool isLevelWon;
		public List<EnemyToKill> enemiesToKill = new List<EnemyToKill>();

		[Serializable]
		public class EnemyToKill
		{
			public Enemies enemyId;
			public int amount;
		}
	}
}
