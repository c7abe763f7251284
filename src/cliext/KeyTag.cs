namespace cliext
{
	/// <summary>
	/// Stateless marker types; callers distinguish them by type alone, never by any value.
	/// </summary>
	internal class KeyTag
	{
		public KeyTag()
		{	// default constructor
		}
	}

	internal class LessTag
	{
		public LessTag()
		{	// default constructor
		}
	}

	internal class QueueTag
	{
		public QueueTag()
		{	// default constructor
		}
	}

	internal class RangeTag
	{
		public RangeTag()
		{	// default constructor
		}
	}

	internal class UnusedTag
	{
		public UnusedTag()
		{	// default constructor
		}
	}
}
