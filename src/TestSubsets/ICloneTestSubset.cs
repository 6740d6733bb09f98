using System;
using System.Collections.Generic;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Configuration.Subsets.Ui.Mmc;

namespace Enterprise.Configuration.Subsets.TestSubsets
{
	/// <summary>
	/// Test subset for <see cref="CloneSubsetsTest"/>
	/// </summary>
	public interface IPartCloneTestSubset
	{
		/// <summary>
		/// Test getter
		/// </summary>
		IPartCloneTestSubsetPart Part { get; set; }
	}

	/// <summary>
	/// Test subset for <see cref="CloneSubsetsTest"/>
	/// </summary>
	public interface IPartCloneTestSubsetPart
	{
		/// <summary>
		/// Gets or sets the string.
		/// </summary>
		/// <value>The string.</value>
		string String { get; set; }
	}

	/// <summary>
	/// Test subset for <see cref="CloneSubsetsTest"/>
	/// </summary>
	public interface ICloneTestSubset
	{
		/// <summary>
		/// Gets or sets the string.
		/// </summary>
		/// <value>The string.</value>
		string String { get; set; }

		/// <summary>
		/// Gets or sets the int.
		/// </summary>
		/// <value>The int.</value>
		int Int { get; set; }

		/// <summary>
		/// Gets or sets the parts.
		/// </summary>
		/// <value>The parts.</value>
		ICollection<ICloneTestSubset> Parts { get; set; }
	}
}
