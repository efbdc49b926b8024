/*
 * Plain data holder for a package's name, version code and name, and install times.
 */
using UnityEngine;

public class PackageInfo
{
    public long firstInstallTime;
    public long lastUpdateTime;
    public string packageName;
    public int versionCode;
    public string versionName;
}
