using UnityEngine;

/// <summary>
/// Ends a won round: the same results screen as GameOver, under the win title. Mira sends
/// GanarJuego every frame once the objective is reached, which keeps the screen as it is.
/// </summary>
public class GameWin : MonoBehaviour {

	void GanarJuego()
	{
		GameOver over = GetComponent<GameOver>();
		over.titulo = "key_ganaste";
		over.SendMessage("TerminarJuego");
	}
}
