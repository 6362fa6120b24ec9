// Unity stand-in: an object's place (Unity can't run here).
namespace UnityEngine;

public class Transform : Component
{
	public Vector3 position { get; set; }

	public void Translate(float x, float y, float z)
	{
		position = new Vector3(position.x + x, position.y + y, position.z + z);
	}
}
