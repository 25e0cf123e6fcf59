/*
 * Declares two attributes that each keep one constructor string in a private field, which no
 * member reads back.
 */
using System;
using WelmeBex.Resources;

namespace Annotations
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	internal class NoteAttribute : Attribute
	{
		private string note;

		public NoteAttribute(string note)
		{
			this.note = note;
		}
	}

	/// <summary>
	/// Lacks AttributeUsage, so default targets apply.
	/// </summary>
	internal class RemarkAttribute : Attribute
	{
		private string remark;

		public RemarkAttribute(string remark)
		{
			this.remark = remark;
		}
	}
}
