using System;

namespace Publisher
{
	/// <summary>
	/// The kind of student-records file that ImportForm has loaded: none, basic information,
	/// graduation, or term appraisal.
	/// </summary>
	public enum StuInfoFileType
	{
		UNKNOWN,
		XBAS,
		XFIN,
		XAPP
	}
}
