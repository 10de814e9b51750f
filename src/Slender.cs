/*
 * Keeps the object this script sits on near the Player-tagged object, and loads scene index 0 if
 * the player stays close too long. Each Update picks a random offset, measures the distance and
 * reapplies the stored position. It then lets SlenderTeleport move that stored position beside the
 * player on a countdown, so the new spot reaches the transform only on the following frame. While
 * within MaxDistance, DeadTimer counts down and then calls Dead. Leaving that range refills the
 * countdown.
 */
using UnityEngine;



public class Slender: MonoBehaviour
	{

		bool teleported;
		public GameObject slender;

		public float approximationSlenderMin;
		public float approximationSlenderMax;
		public float approximationSlender;
		public float approximationMinus;
		public float TeleportTimerMinus;


		public GameObject target;
		float distance;
		Vector3 SlenderPosition;

		public float TeleportTimer;
		float TeleportTimerDown;

		public float _deadTimer;
		float deadTimerDown;

		Vector3 TargetPosition;
		public float MaxDistance;
		public NoiseEffect Effect;
		Vector3 direction;
		public float DeadDistance;
		public GameObject light;



		void Start ()
		{

			deadTimerDown = _deadTimer;
			TeleportTimerDown = TeleportTimer;

			slender = this.gameObject;
			target = GameObject.FindGameObjectWithTag("Player");
			SlenderPosition = slender.gameObject.transform.position;
		}
		
		void Update ()
		{
			approximationSlender = Random.Range(approximationSlenderMin,approximationSlenderMax);
			Distance();
			TargetPosition = target.transform.position;

			slender.gameObject.transform.position = SlenderPosition;
			SlenderTeleport ();

			if(distance < MaxDistance)
			{
				DeadTimer();
			}
			else
			{
				deadTimerDown = _deadTimer;	
			}
	}

		public void SlenderTeleport()
	{

		if(TeleportTimerDown > 0)
			TeleportTimerDown -= Time.deltaTime;

		if(TeleportTimerDown < 0)
			TeleportTimerDown = 0;

		// The clamp above makes this exact zero test reliable. With TeleportTimer at 0 or below,
		// the jump happens every frame.
		if (TeleportTimerDown == 0) 
		{
				// Example: a player at x=10, z=10 with offset 3 puts the object at x=7, z=7, and y
				// keeps its value from Start.
				SlenderPosition.x = TargetPosition.x - approximationSlender;
				SlenderPosition.z = TargetPosition.z - approximationSlender;
			
				
				direction = TargetPosition - SlenderPosition;
				direction.y = 0;
				slender.transform.rotation = Quaternion.Slerp (slender.transform.rotation,Quaternion.LookRotation(direction),1000*Time.deltaTime);
		
			TeleportTimerDown = TeleportTimer;
		}

	}
		public void Distance()
	{

		distance = Vector3.Distance(slender.transform.position, target.transform.position);

	}

		public void DeadTimer(){
		if(deadTimerDown > 0)
			deadTimerDown -= Time.deltaTime;
		
		if(deadTimerDown < 0)
			deadTimerDown = 0;
		
		if (deadTimerDown == 0)
			Dead();
	}

		public void Dead(){
		Application.LoadLevel(0);

	}

}
