using UnityEngine;
using System.Collections;

/// <summary>
/// Settings for opening a TouchScreenKeyboard.
/// </summary>
public struct KEYBOARD_INFO
{
	public TouchScreenKeyboardType type;
	public bool autoCorrect;
	public bool multiline;
	public bool secure;
	public bool alert;
	public bool hideInput;
	public int insert;
}

/// <summary>
/// Loads an asset from a path as the given type.
/// </summary>
public delegate Object AssetLoaderDelegate( string path, System.Type type );

public delegate void Callback();
public delegate void Callback<T>(T arg1);
public delegate void Callback<T,U>(T arg1, U arg2);
public delegate void Callback<T,U,V>(T arg1, U arg2, V arg3);

public delegate void EZKeyboardCommitDelegate( IKeyFocusable control );

// Handle drag and drop object events yourself using a delegate instead of having to subclass
// and override methods in class EZDragDropObject
public delegate void EZDragDropDelegate( EZDragDropParams parms );

/// <summary>
/// Stages of a drag-and-drop reported to EZDragDropDelegate handlers.
/// </summary>
public enum EZDragDropEvent
{
	Begin,
	Update,
	DragEnter,
	DragExit,
	/// <summary>
	/// Cancelled starts the return to the start position; CancelDone follows when that return
	/// finishes.
	/// </summary>
	Cancelled,
	CancelDone, // Return to position animation complete
	Dropped // User has let go of drag button over another container or alone,
	// and it's NOT going back to where it came from
};

// Global input event callback delegate
public delegate void EZInputDelegate( ref POINTER_INFO ptr );

/// <summary>
/// Raised with the control whose value changed.
/// </summary>
public delegate void EZValueChangedDelegate(IUIObject obj);

// Asset GUID from path
public delegate string GUIDFromPathDelegate( string guid );

// Get an asset's path from an object reference
public delegate string GetAssetPathDelegate( Object asset );

// Interface for EZLinkedList
// Let this be our version of IEnumerable
public interface IEZLinkedListItem<T>
{
	/// <summary>
	/// Items link to their neighbours directly, so one object can belong to only one list at a
	/// time.
	/// </summary>
	T prev
	{
		get; set;
	}
	
	T next
	{
		get; set;
	}
}



public interface ISpriteAggregator
{
	/// <summary>
	/// Delegates are passed in so packing can resolve GUIDs, paths and assets without binding to a
	/// specific loader.
	/// </summary>
	void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid);
	
	Texture2D[] SourceTextures {
		get;
	}
	
	CSpriteFrame[] SpriteFrames {
		get;
	}
	
	// The returned material may have errors, there will be an errString
	// cannot be null
	Material GetPackedMaterial(out string errString);
	
	// cannot be null, but can be an empty frame (0, 0, size.x, size.y)
	CSpriteFrame DefaultFrame {
		get;
	}
	
	/// <summary>
	/// Applies the packed UV rectangle back to the sprite after aggregation.
	/// </summary>
	void SetUVs(Rect uvs);
	
	GameObject gameObject {
		get;
	}

	bool DoNotTrimImages {
		get;
	}
}

// Interface so we can update sprite anims independently from each other
// inspired by tween manager
public interface ISpriteAnimatable
{
	// Return values is whether we finished (true) or not (false)
	bool StepAnim(float time);

	/// <summary>
	/// Same prev/next linking as IEZLinkedListItem, so animators can be chained without a separate
	/// container.
	/// </summary>
	ISpriteAnimatable prev
	{
		get; set;
	}
	
	ISpriteAnimatable next
	{
		get; set;
	}
}

public delegate Object LoadAssetDelegate( string path, System.Type type );
public delegate string PathFromGUIDDelegate( string path );

// Interface for all things that use sprites
public interface ISpritePackable
{
	GameObject gameObject {
		get;
	}
	
	// textureanims should be adhoc with no texturename
	TextureAnim[] States {
		get;
		set;
	}
	
	SpriteRoot.ANCHOR_METHOD Anchor {
		get;
	}
	
	Color Color {
		get;
		set;
	}
	
	// should probably return different derived class from SpriteRoot - a hack
	bool SupportsArbitraryAnimations {
		get;
	}
}

public interface ISpriteMesh
{
	SpriteRoot sprite
	{
		get;set;
	}
	
	// there may be no texture at scene open
	// this may be null, so don't return a cached texture
	Texture texture {
		get;
	}
	
	// there may be no material at scene open
	// should return a valid material
	// this may return null, so don't return a cached material
	Material material {
		get;
	}
	
	// array returned should update with UpdateVerts()
	Vector3[] vertices {
		get;
	}
	
	// array returned should update with UpdateUVs()
	Vector2[] uvs {
		get;
	}
	
	// array returned should update with UpdateUVs()
	Vector2[] uvs2 {
		get;
	}

	// determies use of uvs or uvs2 for textures in the array when setting UV's
	bool UseUV2 {
		get;set;
	}
	
	// Init() must be able to e called more than once, enough to re-init data
    // used to be InitMesh() - they SHOULD be interchangable
	void Init();
	
	// called to recalculate host position, call UpdatePosMesh after
	void UpdateVerts();
	
	// called to recalculate uvs from sprites
	// must be called after Recalc() or if uvs/frame changes
	void UpdateUVs();
	
	// called to recalculate vertex colors from tint color
	void UpdateColors(Color color);
	
	// called to completely hide/show the sprite - you don't have to honor this if you can't
	void Hide(bool tf);
	
	// Return true if sprite is hidden
	bool IsHidden();
}

public interface IGUIScriptSelector
{
	// returns an enum selecting the script
	MonoBehaviour DrawScriptSelection(MonoBehaviour script, ref string method);
}

public interface IUIContainer : IEZDragDrop, IUIObject
{
	// called by scene objects
	void AddChild(GameObject go);
	/// <summary>
	/// Children come from scene objects, subjects from UI objects; each kind is added and removed
	/// through its own pair.
	/// </summary>
	void RemoveChild(GameObject go);
	
	// called by UIObjcts
	void AddSubject(GameObject go);
	void RemoveSubject(GameObject go);
}

public interface IRadioButton
{
	/// <summary>
	/// Value is the checked state; name identifies the button inside its group.
	/// </summary>
	bool Value {
		get;set;
	}
	
	string name {
		get;set;
	}
}

public interface IUseCamera
{
	/// <summary>
	/// The parameterless overload lets the implementer choose its own camera.
	/// </summary>
	void SetCamera();
	void SetCamera(Camera c);
	Camera RenderCamera {
		get;set;
	}
}
