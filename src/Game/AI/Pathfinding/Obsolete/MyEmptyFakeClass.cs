/*
 * Declares a class with no fields or behaviour. Its public parameterless constructor does nothing,
 * so an instance carries no state and creating one has no effect.
 */
using Sandbox.Definitions;
using System;
using VRage.Voxels;
using VRageMath;
using VRageRender;
using VRage.Utils;
using Havok;
using Sandbox.Game.Entities;
using Sandbox.Engine.Physics;
using VRage.Game.Entity;
using Sandbox.Game.Entities.Cube;
using VRage.Game.Voxels;
using Sandbox.Game.AI.Navigation;
using VRage.Game.ModAPI;
using VRage.Trace;
using Sandbox.Game.Gui;
using VRage.Algorithms;

namespace Sandbox.Game.AI.Pathfinding.Obsolete
{
	/// <summary>
	/// Empty placeholder class for the Obsolete pathfinding namespace.
	/// </summary>
	public class MyEmptyFakeClass
	{
		public MyEmptyFakeClass() 
		{
		}
	}
}
