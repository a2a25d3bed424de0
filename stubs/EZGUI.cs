// Stand-in for EZ GUI, which can't be had here: the panel and toggle button that src/ calls, and the
// types that Delegates.cs names, empty where nothing calls a member.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public void BringIn() => gameObject.SetActive(true);

	public void Dismiss() => gameObject.SetActive(false);
}

public class UIStateToggleBtn : MonoBehaviour {
	public int StateNum { get; private set; }

	public void SetState(int stateNum) => StateNum = stateNum;

	public void SetToggleState(int stateNum) => StateNum = stateNum;
}

public interface IUIObject { }

public interface IEZDragDrop { }

public interface IKeyFocusable { }

public struct POINTER_INFO { }

public struct EZDragDropParams { }

public class CSpriteFrame { }

public class TextureAnim { }

public class SpriteRoot {
	public enum ANCHOR_METHOD { }
}
