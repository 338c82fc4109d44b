/*
 * Draws a trail behind the tennis ball with eleven marker objects. Each frame while trail mode is
 * on, every marker takes the position its predecessor had on the previous frame, and the first
 * marker takes the ball's, so marker k lags the ball by k frames. While the trail grows from
 * empty, markers not yet reached sit on the ball. When the mode is off, every marker collapses
 * onto the ball. SetTrajectory switches the mode.
 */
using UnityEngine;

public class tennis_ball_trajectory : MonoBehaviour {
	public GameObject trajectory_1;
	public GameObject trajectory_2;
	public GameObject trajectory_3;
	public GameObject trajectory_4;
	public GameObject trajectory_5;
	public GameObject trajectory_6;
	public GameObject trajectory_7;
	public GameObject trajectory_8;
	public GameObject trajectory_9;
	public GameObject trajectory_10;
	
	public GameObject trajectory_11;
	
	
	
	
	public GameObject tennisball;
	
	/// <summary>
	/// Trail mode flag; only SetTrajectory changes it.
	/// </summary>
	private bool trajectory = false;
	/// <summary>
	/// Number of frames the trail has been running, capped at 11. Reset to 0 whenever the mode is
	/// off.
	/// </summary>
	private int trajectoryCount;
	
	void Start () {
		trajectory_1.renderer.enabled = false;
		trajectory_2.renderer.enabled = false;
		trajectory_3.renderer.enabled = false;
		trajectory_4.renderer.enabled = false;
		trajectory_5.renderer.enabled = false;
		trajectory_6.renderer.enabled = false;
		trajectory_7.renderer.enabled = false;
		trajectory_8.renderer.enabled = false;
		trajectory_9.renderer.enabled = false;
		trajectory_10.renderer.enabled = false;
		trajectory_11.renderer.enabled = false;
	}
	
	/// <summary>
	/// Markers are updated from trajectory_11 back to trajectory_1, so each one copies its
	/// predecessor before that predecessor moves. Updating front to back would put every marker on
	/// the ball in the same frame.
	/// </summary>
	void Update () { 
		if(trajectory)
		{
			// For example, at count 1 only trajectory_1 copies the ball. At count 2, trajectory_2
			// copies trajectory_1's position from the previous frame while trajectory_3 and later
			// still snap to the ball. From count 11 on, all eleven markers copy their predecessor.
			if(trajectoryCount < 11)
			{trajectoryCount ++;}
			
			
			if (trajectoryCount > 10)
			{trajectory_11.transform.position = trajectory_10.transform.position;}
			else
			{trajectory_11.transform.position = tennisball.transform.position;}
			
			
			if (trajectoryCount > 9)
			{trajectory_10.transform.position = trajectory_9.transform.position;}
			else
			{trajectory_10.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 8)
			{trajectory_9.transform.position = trajectory_8.transform.position;}
			else
			{trajectory_9.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 7)
			{trajectory_8.transform.position = trajectory_7.transform.position;}
			else
			{trajectory_8.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 6)
			{trajectory_7.transform.position = trajectory_6.transform.position;}
			else
			{trajectory_7.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 5)
			{trajectory_6.transform.position = trajectory_5.transform.position;}
			else
			{trajectory_6.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 4)
			{trajectory_5.transform.position = trajectory_4.transform.position;}
			else
			{trajectory_5.transform.position =  tennisball.transform.position;}
			
			if (trajectoryCount > 3)
			{trajectory_4.transform.position = trajectory_3.transform.position;}
			else
			{trajectory_4.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 2)
			{trajectory_3.transform.position = trajectory_2.transform.position;}
			else
			{trajectory_3.transform.position = tennisball.transform.position;}
			
			if (trajectoryCount > 1)
			{trajectory_2.transform.position = trajectory_1.transform.position;}
			else
			{trajectory_2.transform.position = tennisball.transform.position;}
			
			
			
			if (trajectoryCount > 0)
			{trajectory_1.transform.position = tennisball.transform.position;}
			else
			{trajectory_1.transform.position = tennisball.transform.position;}
			

			
			
			
			
		}
		
		else if(!trajectory)
		{
			// Resetting the count and stacking every marker on the ball means the next time the
			// mode is switched on, the trail starts growing from the ball's current position.
			trajectoryCount = 0;
			trajectory_1.transform.position = tennisball.transform.position;
			trajectory_2.transform.position = tennisball.transform.position;
			trajectory_3.transform.position = tennisball.transform.position;
			trajectory_4.transform.position = tennisball.transform.position;
			trajectory_5.transform.position =  tennisball.transform.position;
			trajectory_6.transform.position = tennisball.transform.position;
			trajectory_7.transform.position = tennisball.transform.position;
			trajectory_8.transform.position = tennisball.transform.position;
			trajectory_9.transform.position = tennisball.transform.position;
			trajectory_10.transform.position = tennisball.transform.position;
			trajectory_11.transform.position = tennisball.transform.position;
		}
		
	}
	
	/// <summary>
	/// Sets the trail flag and enables or disables the renderer of the object this script is
	/// attached to. The eleven markers' renderers are disabled in Start and are not changed by this
	/// method.
	/// </summary>
	void SetTrajectory(bool trajectoryMode)
	{
		trajectory = trajectoryMode;
		renderer.enabled = trajectoryMode;
	}
}
