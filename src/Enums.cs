/// <summary>
/// Serializable enumerations with no logic, which Unity can store in inspector fields. The members
/// have no explicit numbers, so they take 0, 1, 2 and so on in declaration order, and reordering
/// them changes any saved values.
/// </summary>
[System.Serializable]
public enum CharacterState {
	/// <summary>
	/// The first member, here Idle, is the value of a field that was never set.
	/// </summary>
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
[System.Serializable]
public enum ColorCorrectionMode {
	Simple,
	Advanced,
}
[System.Serializable]
public enum ConstraintAxis {
	X,
	Y,
	Z,
}
[System.Serializable]
public enum ControlState {
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}
[System.Serializable]
public enum DofQualitySetting {
	Low,
	Medium,
	High,
}
[System.Serializable]
public enum EdgeDetectMode {
	Thin,
	Thick,
}
[System.Serializable]
public enum LensflareStyle {
	Ghosting,
	Hollywood,
	Combined,
}
[System.Serializable]
public enum MovementTransferOnJump {
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
[System.Serializable]
public enum SunShaftsResolution {
	Low,
	Normal,
	High,
}
[System.Serializable]
public enum TweakMode {
	Simple,
	Advanced,
}
