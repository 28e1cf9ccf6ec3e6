// Stand-in for the Unity engine's navigation (not the engine): an agent goes straight to its destination.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3 destination;
        bool moving;

        public float speed { get; set; } = 3.5f;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            moving = true;
            return true;
        }

        /// <summary>Called by the player loop once a frame: speed units a second toward the destination.</summary>
        internal void Move(float deltaTime)
        {
            if (moving)
            {
                float distance = Vector3.Distance(destination, transform.position), step = speed * deltaTime;
                transform.position = distance <= step ? destination : transform.position + (destination - transform.position) * (step / distance);
            }
        }
    }
}
