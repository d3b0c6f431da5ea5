// Stand-in for the game's spatial index of entities: the planets added to it, searched for the closest one.
using System.Collections.Generic;
using VRageMath;

namespace Sandbox.Game.Entities
{
	public static class MyGamePruningStructure
	{
		private static readonly List<MyPlanet> m_planets = new List<MyPlanet>();

		public static void Add(MyPlanet planet)
		{
			m_planets.Add(planet);
		}

		public static MyPlanet GetClosestPlanet(Vector3D position)
		{
			MyPlanet closest = null;
			double closestDistance = double.MaxValue;
			foreach (MyPlanet planet in m_planets)
			{
				double distance = Vector3D.DistanceSquared(planet.PositionComp.GetPosition(), position);
				if (distance < closestDistance)
				{
					closest = planet;
					closestDistance = distance;
				}
			}
			return closest;
		}
	}
}
