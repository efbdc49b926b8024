/*
 * Plain data holder for device build fields: codename, incremental, release, SDK.
 */
using UnityEngine;

public class DeviceInfo
{
    public string CODENAME;
    public string INCREMENTAL;
    public string RELEASE;
    public int SDK;
}
