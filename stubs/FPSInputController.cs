// Stand-in for Unity's standard asset FPSInputController: a plain behaviour; it does not move the player.
public class FPSInputController : UnityEngine.MonoBehaviour {
}
