/*
 * Declares option enums for image effects and movement settings. Each is Serializable so Unity can
 * store a chosen value in inspector fields.
 */
using System;
using UnityEngine;

[Serializable]
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA
}
[Serializable]
public enum BloomScreenBlendMode
{
	Screen,
	Add
}
[Serializable]
public enum BokehDestination
{
	/// <summary>
	/// Values start at 1, so a zero-initialized field holds no named member.
	/// </summary>
	Background = 1,
	Foreground,
	BackgroundAndForeground
}
[Serializable]
public enum ColorCorrectionMode
{
	Simple,
	Advanced
}
[Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground
}
[Serializable]
public enum DofBlurriness
{
	Low = 1,
	High,
	/// <summary>
	/// VeryHigh is 4, not 3, so the values run 1, 2, 4 and no member equals 3.
	/// </summary>
	VeryHigh = 4
}
[Serializable]
public enum DofResolution
{
	High = 2,
	Medium,
	Low
}
[Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals,
	RobertsCrossDepthNormals,
	SobelDepth,
	SobelDepthThin
}
[Serializable]
public enum HDRBloomMode
{
	Auto,
	On,
	Off
}
[Serializable]
public enum LensflareStyle34
{
	Ghosting,
	Anamorphic,
	Combined
}
[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
[Serializable]
public enum ShaftsScreenBlendMode
{
	Screen,
	Add
}
[Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	High
}
[Serializable]
public enum TweakMode34
{
	Basic,
	Complex
}
