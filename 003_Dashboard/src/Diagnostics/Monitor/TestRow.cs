using WelmeBex.Resources.General;
using System;
using Core;

namespace Diagnostics.Monitor
{
	/// <summary>
	/// This is the internal Mode 08 test row class.
	/// </summary>
	internal partial class TestRow
	{
		/// <summary>
		/// The description value.
		/// </summary>
		private String description;

		/// <summary>
		/// The status value.
		/// </summary>
		private String status;

		/// <summary>
		/// The test this row shows.
		/// </summary>
		private TestRecord test;

		/// <summary>
		/// Initializes a new instance of the TestRow class.
		/// </summary>
		/// <param name="record">
		/// The test record.
		/// </param>
		public TestRow( TestRecord record )
		{
			// The record is stored before the description is built, since the description is
			// derived from it.
			test = record;
			Description = ValueFormatter.GetDescription2( test );
			// Every row starts with the not-available status until its test is started from the
			// grid.
			Status = Strings.TestNotAvailableText;
		}

		/// <summary>
		/// Gets the test name.
		/// </summary>
		public String TestId
		{
			get
			{
				// The displayed id is the record cast to an integer, formatted and placed into the
				// localized template.
				return String.Format( Strings.Mode08TestIdLongText, ValueFormatter.FormatId( (Int32) test ) );
			}
		}

		/// <summary>
		/// Gets the TestIdValue.
		/// </summary>
		public TestRecord TestIdValue
		{
			get
			{
				return test;
			}
		}

		/// <summary>Gets the Description.</summary>
		public String Description
		{
			get
			{
				return description;
			}
			// The description is fixed at construction; only Status changes afterwards.
			private set
			{
				description = value;
			}
		}

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		public String Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
	}
}
