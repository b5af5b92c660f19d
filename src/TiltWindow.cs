/*
 * Tilts this transform toward the pointer. Each frame the pointer position is mapped to -1..1 per
 * axis from screen centre and eased into mRot. The result is then applied as extra rotation on top
 * of the starting local rotation.
 */
using UnityEngine;

public class TiltWindow : MonoBehaviour
{
	private Transform mTrans;
	private Quaternion mStart;
	public Vector2 range = new Vector2(5f, 3f);
	
	private Vector2 mRot = Vector2.zero;

	void Start ()
    {
		mTrans = transform;
		mStart = mTrans.localRotation;
	}
	
	void Update ()
    {
		Vector3 mp = ControlFreak2.CF2Input.mousePosition;

		float halfWidth = Screen.width * 0.5f;
		float halfHeight = Screen.height * 0.5f;

		float x = Mathf.Clamp((mp.x - halfWidth) / halfWidth, -1f, 1f);
		float y = Mathf.Clamp((mp.y - halfHeight) / halfHeight, -1f, 1f);

		// At 100 fps the factor is 0.01 × 5 = 0.05, so each frame closes about 5% of the remaining
		// gap.
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);

		// range sets the degrees at full deflection. With the default (5, 3), a pointer at the
		// right edge eases toward 5 degrees about y.
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
	}
}
