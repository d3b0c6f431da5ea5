/*
 * Debug screen with four buttons for economy testing: drawing every faction station, forcing an
 * economy tick, clearing station stores and marking all stations as visited. Each button's handler
 * does the work directly when there is no multiplayer session or this machine is the server.
 * Otherwise it raises a reliable server event, and every such event first calls IsSenderAdmin,
 * which kicks non-admin senders. Drawing stations is a round trip: the server builds line data
 * with GenerateDebugData, which also adds GPS markers for the requester, and sends the list back
 * to that requester's DrawStationsClient.
 */
using Sandbox.Definitions;
using Sandbox.Engine.Multiplayer;
using Sandbox.Game.Entities;
using Sandbox.Game.SessionComponents;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using System;
using System.Collections.Generic;
using VRage;
using VRage.Game;
using VRage.Game.ModAPI;
using VRage.Network;
using VRage.Utils;
using VRageMath;
using VRageRender;
using VRageRender.Messages;
using Sandbox.Game.Screens.Helpers;

namespace Sandbox.Game.Gui
{
    [MyDebugScreen("Gameplay", "Economy")]
    [StaticEventOwner]
    public class MyGuiScreenDebugEconomy : MyGuiScreenDebugBase
    {
        public MyGuiScreenDebugEconomy() : base()
        {
            RecreateControls(true);
        }

        public override void RecreateControls(bool constructor)
        {
            base.RecreateControls(constructor);
            m_scale = 0.7f;

            // Starts the control layout near the top-left corner, half the screen size back from
            // the centre, then shifted right by 0.02 and down by 0.1.
            m_currentPosition = -m_size.Value / 2.0f + new Vector2(0.02f, 0.1f);

            AddCaption("Economy", Color.Yellow.ToVector4(), scale: 0.8f);
            AddButton("Show factions stations", x => DrawStations());
            AddButton("Force economy update", x => UpdateEconomy());
            AddButton("Reset Economy Shops", x => ResetEconomyShops());
            AddButton("Visit All Shops", x => VisitAllShops());
        }

        /// <summary>
        /// Marks every station of every faction as visited for the player who pressed the button;
        /// on a remote client the server does this for the sender instead.
        /// </summary>
        private void VisitAllShops()
        {
            if (MyMultiplayer.Static == null || MyMultiplayer.Static.IsServer)
            {
                // server proccesses whole command
                foreach (var factionKvp in MySession.Static.Factions)
                {
                    if (factionKvp.Value.Stations.Count == 0)
                        continue;

                    foreach (var station in factionKvp.Value.Stations)
                    {
                        // Visits are recorded on the local human player, because in this branch
                        // the person pressing the button is on the server machine itself.
                        MySession.Static.LocalHumanPlayer.AddVisitedStation(station.Id);
                    }
                }
            }
            else
            {
                // server should kick client for disobedience
                MyMultiplayer.RaiseStaticEvent(s => VisitAllShopsInternal);
            }
        }

        [Event, Reliable, Server]
        private static void VisitAllShopsInternal()
        {
            if (!IsSenderAdmin())
                return;

            foreach (var factionKvp in MySession.Static.Factions)
            {
                if (factionKvp.Value.Stations.Count == 0)
                    continue;

                foreach (var station in factionKvp.Value.Stations)
                {
                    // The sender's player is looked up again for each station; if the sender has
                    // no player, nothing is recorded and the loops simply run to the end.
                    var sender = MyEventContext.Current.Sender;
                    var sendingPlayer = MySession.Static.Players.GetPlayer(sender.Value);
                    if (sendingPlayer != null)
                    {
                        sendingPlayer.AddVisitedStation(station.Id);
                    }
                }
            }
        }

        private void ResetEconomyShops()
        {
            if (MyMultiplayer.Static == null || MyMultiplayer.Static.IsServer)
            {
                // server proccesses whole command
                ResetEconomyShopsInternal();
            }
            else
            {
                // server should kick client for disobedience
                MyMultiplayer.RaiseStaticEvent(s => ResetEconomyShopsRequest);
            }
        }

        [Event, Reliable, Server]
        private static void ResetEconomyShopsRequest()
        {
            if (!IsSenderAdmin())
                return;

            ResetEconomyShopsInternal();
        }

        private static void ResetEconomyShopsInternal()
        {
            foreach (var faction in MySession.Static.Factions.Values)
            {
                foreach (var station in faction.Stations)
                {
                    // Only MyFactionStation instances have a store to clear; other station objects
                    // are passed over.
                    var factionStation = station as MyFactionStation;
                    if (factionStation != null)
                    {
                        factionStation.StoreItems.Clear();  // rebuilds automatically
                    }
                }
            }
        }

        private void UpdateEconomy()
        {
            if (MyMultiplayer.Static == null || MyMultiplayer.Static.IsServer)
            {
                // server proccesses whole command
                UpdateEconomyInternal();
            }
            else
            {
                // server should kick client for disobedience
                MyMultiplayer.RaiseStaticEvent(s => UpdateEconomyRequest);
            }
        }

        [Event, Reliable, Server]
        private static void UpdateEconomyRequest()
        {
            if (!IsSenderAdmin())
                return;

            UpdateEconomyInternal();
        }

        private static void UpdateEconomyInternal()
        {
            var comp = MySession.Static.GetComponent<MySessionComponentEconomy>();

            // Without an economy session component the forced tick is skipped without any message.
            if (comp != null)
            {
                comp.ForceEconomyTick();
            }
        }

        private static void DrawStations()
        {
            if (MyMultiplayer.Static == null || MyMultiplayer.Static.IsServer)
            {
                // server proccesses whole command
                if (MySession.Static.Factions == null)
                    return;

                // Locally, the debug data and GPS markers are built for the local player and drawn
                // straight away, with no network hop.
                DrawStationsClient(GenerateDebugData(MySession.Static.LocalPlayerId));
            }
            else
            {
                // server should kick client for disobedience
                MyMultiplayer.RaiseStaticEvent(s => RequestStationPositions);
            }
        }

        [Event, Reliable, Server]
        private static void RequestStationPositions()
        {
            if (MyMultiplayer.Static == null || MyMultiplayer.Static.IsServer)
            {
                // server proccesses whole command
                if (MySession.Static.Factions == null || !IsSenderAdmin())
                    return;

                // An identity of 0 means the sender has no identity, so nothing is generated or
                // sent back.
                long identity = MySession.Static.Players.TryGetIdentityId(MyEventContext.Current.Sender.Value);
                if (identity == 0)
                    return;

                var rawData = GenerateDebugData(identity);

                // The result goes only to the requesting client, whose DrawStationsClient draws
                // it; the GPS markers were already requested for that client's identity inside
                // GenerateDebugData.
                MyMultiplayer.RaiseStaticEvent(s => DrawStationsClient, rawData, MyEventContext.Current.Sender);
            }
        }

        /// <summary>
        /// Only an admin may run these debug requests on the server; any other sender is kicked.
        /// </summary>
        private static bool IsSenderAdmin()
        {
            ulong sender = MyEventContext.Current.Sender.Value;
            if (MySession.Static.IsUserAdmin(sender))
                return true;

            // With no multiplayer session there is nobody to kick, so the null-conditional call
            // does nothing and false is still returned.
            MyMultiplayer.Static?.KickClient(sender);
            return false;
        }

        /// <summary>
        /// Builds one line record per station for every faction. As a side effect, it logs each
        /// faction and station and requests a GPS marker at each station for the given identity.
        /// Lines start at the world origin, except for outposts and military stations, which start
        /// at the centre of the nearest planet when one is found.
        /// </summary>
        private static List<MyStationDebugDrawStructure> GenerateDebugData(long identity)
        {
            List<MyStationDebugDrawStructure> debugDraws = new List<MyStationDebugDrawStructure>();

            int factionId = 0;
            foreach (var factionKvp in MySession.Static.Factions)
            {
                var faction = factionKvp.Value;
                // Faction numbers under 10 get a leading space so the log columns line up: 3 is
                // written as " 3", while 12 stays "12".
                MyLog.Default.WriteLine($"Economy Faction {(factionId < 10 ? " " + factionId.ToString() : factionId.ToString())} - {faction.Tag} {faction.FactionType}/{faction.FactionTypeString}");
                // Seeding with the hash of the type string gives every faction of the same type
                // the same GPS colour within a run. Each channel falls in 0 to 254, because
                // Next(255) excludes 255.
                Random rnd = new Random(faction.FactionTypeString.GetHashCode());
                Color col = new Color(rnd.Next(255), rnd.Next(255), rnd.Next(255));
                foreach (var station in factionKvp.Value.Stations)
                {
                    MyLog.Default.WriteLine(string.Format($"Economy Station {station.Name} {station.PrefabName} : {station.Position}"));
                    MyStationDebugDrawStructure drawLine = new MyStationDebugDrawStructure();
                    drawLine.Start = Vector3D.Zero;
                    drawLine.End = station.Position;

                    // TypeId picks the colour in DrawStationsClient: gas station 0 is red, outpost
                    // 1 blue, military 2 yellow, deep-space mining 3 purple and other mining 4
                    // green. A type with no case keeps the struct's default TypeId of 0 and so
                    // draws red.
                    switch (station.Type)
                    {
                        case MyStationTypeEnum.GasStation:
                            drawLine.TypeId = 0;
                            break;
                        case MyStationTypeEnum.Outpost:
                            {
                                drawLine.TypeId = 1;

                                MyPlanet planet = MyGamePruningStructure.GetClosestPlanet(station.Position);
                                if (planet != null)
                                    drawLine.Start = planet.PositionComp.GetPosition();
                            }

                            break;
                        case MyStationTypeEnum.Military:
                            {
                                drawLine.TypeId = 2;

                                MyPlanet planet = MyGamePruningStructure.GetClosestPlanet(station.Position);
                                if (planet != null)
                                    drawLine.Start = planet.PositionComp.GetPosition();
                            }

                            break;
                        case MyStationTypeEnum.Mining:
                            if (station.IsDeepSpaceStation)
                                drawLine.TypeId = 3;
                            else
                                drawLine.TypeId = 4;
                            break;
                        default:
                            break;
                    }
                    debugDraws.Add(drawLine);
                    MyGps gps = new MyGps();
                    gps.Name = faction.FactionTypeString + "-" + faction.Tag + "." + station.Name;
                    gps.Description = station.PrefabName;
                    gps.Coords = station.Position;
                    gps.ShowOnHud = true;
                    gps.AlwaysVisible = true;
                    gps.GPSColor = col;
                    gps.DiscardAt = null;
                    // The hash is updated only after every field above has been assigned.
                    gps.UpdateHash();
                    // One GPS request is sent per station, so a faction with three stations adds
                    // three markers for the identity, each named type-tag.station.
                    MySession.Static.Gpss.SendAddGpsRequest(identity, ref gps);
                }
                factionId++;
            }
            return debugDraws;
        }

        [Event, Reliable, Client]
        private static void DrawStationsClient(List<MyStationDebugDrawStructure> stations)
        {
            // Each station gets a sphere of radius 150 at its position and a line from there back
            // to its start point, both coloured by TypeId; any id outside 0 to 4 is drawn pink.
            foreach (var debugStation in stations)
            {
                Color col;

                switch (debugStation.TypeId)
                {
                    case 0:
                        col = Color.Red;
                        break;
                    case 1:
                        col = Color.CornflowerBlue;
                        break;
                    case 2:
                        col = Color.Yellow;
                        break;
                    case 3:
                        col = Color.Purple;
                        break;
                    case 4:
                        col = Color.Green;
                        break;
                    default:
                        col = Color.Pink;
                        break;
                }
                MyRenderProxy.DebugDrawSphere(debugStation.End, 150, col, 1f, false, false, false, alwaysVisible: true);
                MyRenderProxy.DebugDrawLine3D(debugStation.End, debugStation.Start, col, col, false, depthRead: true);
            }
        }

        public override string GetFriendlyName()
        {
            return "MyGuiScreenDebugEconomy";
        }

        /// <summary>
        /// Network payload for one station line; the vectors use the serializable form so the list
        /// can be passed through the client event.
        /// </summary>
        [Serializable]
        private struct MyStationDebugDrawStructure
        {
            public SerializableVector3D Start;
            public SerializableVector3D End;
            public int TypeId;
        }
    }
}
