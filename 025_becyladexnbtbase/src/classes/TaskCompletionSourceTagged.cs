/*
 * A TaskCompletionSource that also carries a settable Tag, so callers can attach a value to a
 * pending task; each constructor forwards to the matching base constructor.
 */
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.classes
{
	public class TaskCompletionSourceTagged<TTag, TResult> : TaskCompletionSource<TResult>
	{
		public TTag Tag { get; set; }

		public TaskCompletionSourceTagged() : base()
		{

		}

		public TaskCompletionSourceTagged(object state) : base(state)
		{
		}

		public TaskCompletionSourceTagged(TaskCreationOptions creationOptions) : base(creationOptions)
		{
		}

		public TaskCompletionSourceTagged(object state, TaskCreationOptions creationOptions) : base(state, creationOptions)
		{
		}
	}
}
