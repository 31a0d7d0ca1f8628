using UnityEngine;

/// <summary>
/// The water surface: a row of points, one per WaterDetector child. A splash pushes the nearest
/// point, and each frame every point springs back toward its rest height and passes part of its
/// wave on to its neighbours.
/// </summary>
public class Water : MonoBehaviour {
	public float springconstant = 0.02f;
	public float damping = 0.04f;
	public float spread = 0.05f;
	
	Transform[] points;
	float[] velocities;
	float baseheight;
	
	void Start () 
	{
		WaterDetector[] detectors = GetComponentsInChildren<WaterDetector>();
		points = new Transform[detectors.Length];
		velocities = new float[detectors.Length];
		for (int i = 0; i < detectors.Length; i++)
		{
			points[i] = detectors[i].transform;
		}
		baseheight = points[0].position.y;
	}
	
	void Update () 
	{
		for (int i = 0; i < points.Length; i++)
		{
			float height = points[i].position.y;
			velocities[i] += -springconstant * (height - baseheight) - velocities[i] * damping;
			points[i].position = new Vector2(points[i].position.x, height + velocities[i]);
		}
		// Each point pulls its neighbours toward its own height, so the wave runs along the row.
		for (int i = 0; i < points.Length; i++)
		{
			if (i > 0)
			{
				velocities[i - 1] += spread * (points[i].position.y - points[i - 1].position.y);
			}
			if (i < points.Length - 1)
			{
				velocities[i + 1] += spread * (points[i].position.y - points[i + 1].position.y);
			}
		}
	}
	
	/// <summary>
	/// Gives the point nearest xpos that velocity, in world units per frame.
	/// </summary>
	public void Splash(float xpos, float velocity)
	{
		int nearest = 0;
		for (int i = 1; i < points.Length; i++)
		{
			if (Mathf.Abs(points[i].position.x - xpos) < Mathf.Abs(points[nearest].position.x - xpos))
			{
				nearest = i;
			}
		}
		velocities[nearest] = velocity;
	}
}
