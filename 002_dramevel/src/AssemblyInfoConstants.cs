internal class AssemblyInfoConstants {

    private const string BuildType = "";

    //BWOC:myRelease
    public const System.String AssemblyInfoRelease = "2";
    //BWOC:myRelease

    //BWOC:myPatchLevel
    public const System.String AssemblyInfoPatchLevel = "8";
    //BWOC:myPatchLevel

    //BWOC:myServicePackNumber
    public const System.String AssemblyInfoServicePackNumber = "23";
    //BWOC:myServicePackNumber

    //BWOC:myServicePackPatchNumber
    public const System.String AssemblyInfoServicePackPatchNumber = "01";
    //BWOC:myServicePackPatchNumber

    //BWOC:myPatchNumber
    public const System.String AssemblyInfoPatchNumber = "2301";
    //BWOC:myPatchNumber

    //BWOC:myConstant
    public const System.String AssemblyInfoConstant = "2.8." + AssemblyInfoPatchNumber + ".";
    //BWOC:myConstant

    public const System.String AssemblyFileVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;
    /// <summary>
    /// Built from the same two parts as the file version, so the file and product version strings
    /// cannot differ.
    /// </summary>
    public const System.String AssemblyProductVersionString = AssemblyInfoConstant + AssemblyInfoVersion.VersionString;

    // BWOC:myCopyright
    public const System.String AssemblyCopyright = "Copyright © SAP 2010 - 2024";
    // BWOC:myCopyright

    // BWOC:myCompany
    public const System.String AssemblyCompany = "SAP SE";

    // EOWOC:Assembly*

}
