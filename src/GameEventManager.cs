/*
 * A static event hub: scripts add handlers to the named events, and any script calls the matching
 * Trigger method to run them. Because the events are static, subscriptions do not depend on a
 * GameEventManager instance being in the scene. Each Trigger method checks for null first, so
 * firing an event with no subscribers does nothing instead of throwing.
 */
using UnityEngine;

public class GameEventManager : MonoBehaviour {
	/// <summary>
	/// Handlers run in the order they subscribed, inside the Trigger call.
	/// </summary>
	public delegate void GameEvent();
	public static event GameEvent GameStart;
	public static event GameEvent GameOver;
	public static event GameEvent GameReStart;
	public static event GameEvent GameEnd;
	public static event GameEvent GameLoad;
	public static event GameEvent Changebg;
	public static event GameEvent CustomDestroy;
	public static event GameEvent Select;
	public static event GameEvent WallDisappear;
	public static event GameEvent WallAppear;
	public static event GameEvent BuyLight;
	public static event GameEvent MoveLeft;
	public static event GameEvent MoveRight;
	public static event GameEvent IsBuying;
	/// <summary>
	/// BuyMoney is the one event that carries a value: the int passed to TriggerBuyMoney goes to
	/// each handler.
	/// </summary>
	public delegate void GameBuy(int i);
	public static event GameBuy BuyMoney;
	public static void TriggerGameStart() {
		if (GameStart != null) {
			GameStart ();
		}
	}
	public static void TriggerGameOver() {
		if (GameOver != null) {
			GameOver ();
		}
	}
	public static void TriggerGameReStart() {
		if (GameReStart != null) {
			GameReStart ();
		}
	}
	public static void TriggerGameEnd() {
		if (GameEnd != null) {
			GameEnd ();
		}
	}
	public static void TriggerGameLoad() {
		if (GameLoad != null) {
			GameLoad ();
		}
	}
	public static void TriggerChangebg() {
		if (Changebg != null) {
			Changebg ();
		}
	}
	public static void TriggerCustomDestroy() {
		if (CustomDestroy != null) {
			CustomDestroy ();
		}
	}
	public static void TriggerSelect() {
		if (Select != null) {
			Select ();
		}
	}
	public static void TriggerWallDisappear() {
		if (WallDisappear != null) {
			WallDisappear ();
		}
	}
	public static void TriggerWallAppear() {
		if (WallAppear != null) {
			WallAppear ();
		}
	}
	public static void TriggerBuyLight() {
		if (BuyLight != null) {
			BuyLight ();
		}
	}
	public static void TriggerMoveLeft() {
		if (MoveLeft != null) {
			MoveLeft ();
		}
	}
	public static void TriggerMoveRight() {
		if (MoveRight != null) {
			MoveRight ();
		}
	}
	public static void TriggerBuyMoney(int i) {
		if (BuyMoney != null) {
			BuyMoney (i);
		}
	}
	public static void TriggerIsBuying() {
		if (IsBuying != null) {
			IsBuying ();
		}
	}
}
