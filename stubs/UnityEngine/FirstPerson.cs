//Stand-in for the Standard Assets controller; the game only switches it off.
namespace UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Empty here; the Standard Assets controller moves the rigidbody from player input.
/// </summary>
public class RigidbodyFirstPersonController : UnityEngine.MonoBehaviour { }
