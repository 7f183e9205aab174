/*
 * Build number that AssemblyInfoConstants appends as the last version component.
 */
using System;

class AssemblyInfoVersion
{
	public const String VersionString = "1605";
	public const int Version = 1605;
	public const String ShortenedVersionString = "1605";
	public const String BuildQualification = "Patch";
}
