/*
 * Exposes read-only lighting parameters. MyBounds ranges cover radius, reflector radius, falloff,
 * intensity, offset and blink timing. Strings name the flare, the point and spot emissive
 * materials and two light dummies.
 */
using VRageMath;

namespace Sandbox.Game.Lights
{
	public interface IMyLightingComponentDefinition
    {
        MyBounds LightRadius { get; }
        MyBounds LightReflectorRadius { get; }
        MyBounds LightFalloff { get; }
        MyBounds LightIntensity { get; }
        MyBounds LightOffset { get; }
        MyBounds BlinkIntervalSeconds { get; }
        MyBounds BlinkLength { get; }
        MyBounds BlinkOffset { get; }
        string Flare { get; }
        string PointLightEmissiveMaterial { get; }
        string SpotLightEmissiveMaterial { get; }
        string LightDummyName { get; }
        string LightOnlyNoEffectsDummyName { get; }
    }
}
