/*
 * Sizes and places an object against an orthographic camera's view, using screen measurements
 * given either as points or as fractions of the screen. Awake falls back to Camera.main, converts
 * point values to pixels once, and then sets scale and position; nothing updates them afterwards.
 * Edge anchors measure the offset inward from that edge and add half the object's scale, so the
 * object's edge rather than its centre sits at the offset.
 */
using UnityEngine;

//attach to any game object.  Specify a reference camera.
//Will automatically set the transform of gameObject to correct position

//Uses 163 dpi so have to make sure dotperinch setting is same on phone.  

public class ScreenRelativePosition : MonoBehaviour
{

	public Vector2 _offsetPoints;
	public VectorBool _offsetIsPercent;
	public Vector2 _sizePoints;
	public VectorBool _sizeIsPercent;
	public Camera _camera;
	public AnchorPoints[] _anchors = new AnchorPoints[2];
	
	private Transform _transform;
	
	private float _assumedDPI = 163f;
	
	[System.Serializable]
	public class VectorBool
	{
		public bool x;
		public bool y;
	}
	
	public enum AnchorPoints
	{
		LEFT,
		RIGHT,
		TOP,
		BOTTOM,
		CENTER_H,
		CENTER_V,
	}
	
	private void Awake()
	{
		if (_camera == null) {
			Debug.LogWarning ("MISSING CAMERA: don't forget to assign a camera to " + gameObject.name + ".  If using main camera, you can safely ignore this message");
			_camera = Camera.main;
		}
		_transform = transform;
		PointsToPixels ();
		UpdateTransform ();
	}
	
	private void Start()
	{
	}
	
	private void PointsToPixels()
	{
		float dpi = Screen.dpi;
		
		// Point values scale by screen dpi over 163, so 10 points on a 326 dpi screen become 20
		// pixels. If Screen.dpi reports 0, every point value becomes 0.
		float multiplier = dpi / _assumedDPI;
		
		//only convert pixels points
		if (!_offsetIsPercent.x) {
			_offsetPoints.x = _offsetPoints.x * multiplier;
		}
		
		if (!_offsetIsPercent.y) {
			_offsetPoints.y = _offsetPoints.y * multiplier;
		}
		
		if (!_sizeIsPercent.x) {
			_sizePoints.x = _sizePoints.x * multiplier;
		}
		
		if (!_sizeIsPercent.y) {
			_sizePoints.y = _sizePoints.y * multiplier;
		}
		
	}
	
	private void UpdateTransform()
	{
		UpdateSize ();
		UpdatePosition ();
	}
	
	private void UpdateSize()
	{
		Vector3 clearBottomLeft = _camera.ScreenToWorldPoint (new Vector3 (0, 0));
		
		Vector2 screenSize = _sizePoints;
		
		if (_sizeIsPercent.x) {
			// A percent value is a fraction, not 0 to 100: 0.5 on an 800-pixel-wide screen gives
			// 400 pixels.
			screenSize.x *= Screen.width;
		}
		
		if (_sizeIsPercent.y) {
			screenSize.y *= Screen.height;
		}
		
		Vector3 clearTopRight = _camera.ScreenToWorldPoint (screenSize);
		
		Vector3 scale = _transform.localScale;
		
		// The scale is the world distance spanned from the screen origin to the size, so a
		// unit-size mesh covers exactly that many pixels.
		scale.x = clearTopRight.x - clearBottomLeft.x;
		scale.y = clearTopRight.y - clearBottomLeft.y;
		
		_transform.localScale = scale;
		
	}
	
	private void UpdatePosition()
	{
		Vector3 clearBottomLeft = _camera.ScreenToWorldPoint (new Vector2 (0, 0));
		
		Vector2 screenOffset = _offsetPoints;
		
		if (_offsetIsPercent.x) {
			screenOffset.x *= Screen.width;
		}
		
		if (_offsetIsPercent.y) {
			screenOffset.y *= Screen.height;
		}
		
		Vector3 clearOffset = _camera.ScreenToWorldPoint (screenOffset);
		
		Vector3 offset = clearOffset - clearBottomLeft;
		
		Vector3 position = _transform.localPosition;
		
		// Anchors apply in array order, so a later anchor on the same axis overrides an earlier
		// one. An axis with no anchor keeps its current local position.
		foreach (AnchorPoints anchor in _anchors) {
			switch (anchor) {
			case AnchorPoints.RIGHT:
				// With orthographicSize 5 and aspect 1.5 the right edge sits at x 7.5. An offset
				// of 1 and a width of 2 then put the centre at 7.5 - 1 - 1 = 5.5.
				position.x = _camera.aspect * _camera.orthographicSize - offset.x - _transform.localScale.x / 2f;
				break;
			case AnchorPoints.LEFT:
				position.x = -_camera.aspect * _camera.orthographicSize + offset.x + _transform.localScale.x / 2f;
				break;
			case AnchorPoints.TOP:
				position.y = _camera.orthographicSize - offset.y - _transform.localScale.y / 2f;
				break;
			case AnchorPoints.BOTTOM:
				position.y = -_camera.orthographicSize + offset.y + _transform.localScale.y / 2f;
				break;
			case AnchorPoints.CENTER_H:
				position.x = offset.x;
				break;
			case AnchorPoints.CENTER_V:
				position.y = offset.y;
				break;
			}
		}
		
		_transform.localPosition = position;
	}
	
	
	
	
}
