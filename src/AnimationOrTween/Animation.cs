using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Played animation's direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The numeric values act as signs, so Forward and Reverse are negatives of each other.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Determines what happens when the object gets disabled while the tween is still active.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// This follows the same sign convention as Direction: negative goes with reverse and
		/// positive with forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Determines what to do on enable, in the case of scripts such as toggle visibility.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// What triggers the animation to begin playing.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Declaration order sets the integer values, so inserting a member shifts every later one.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
