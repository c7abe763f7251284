namespace cliext
{
	//
	// iterator tags
	//
	internal class input_iterator_tag
	{	// iterator category selection tags
		/// <summary>
		/// These tags carry no state; only their type matters, selecting an iterator category by
		/// overload.
		/// </summary>
		public input_iterator_tag()
		{	// default constructor
		}

		/// <summary>
		/// Copying holds nothing to copy, so the argument is ignored and may be null.
		/// </summary>
		public input_iterator_tag(input_iterator_tag other)
		{	// copy constructor
		}
	}

	internal class output_iterator_tag
	{	// iterator category selection tags
		public output_iterator_tag()
		{	// default constructor
		}

		public output_iterator_tag(output_iterator_tag other)
		{	// copy constructor
		}
	}

	internal class _Int_iterator_tag
	{	// iterator category selection tags
		public _Int_iterator_tag()
		{	// default constructor
		}

		public _Int_iterator_tag(_Int_iterator_tag other)
		{	// copy constructor
		}
	}
}
