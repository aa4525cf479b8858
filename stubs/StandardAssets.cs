// Stand-in for two scripts of the Unity engine's standard assets that the game's objects carry:
// the first-person CharacterMotor (player_crouch looks it up) and MouseLook (the pause stops it).
// Plain scripts: the movement and the mouse look themselves belong to the engine.
public class CharacterMotor : UnityEngine.MonoBehaviour
{
}

public class MouseLook : UnityEngine.MonoBehaviour
{
}
