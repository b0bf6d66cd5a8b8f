/*
 * Plain holder for the server's update info: latest client version, mandatory flag, package
 * details, and the updater program's version and download location.
 */
using System.IO;

namespace HouseClient.Updater
{
    public class UpdaterConfig
    {

public long LastVersion{get;set;}
public string LastClientType{get;set;}
public string ClientType{get;set;}
public string FriendlyName{get;set;}
public string Path{get;set;}
public bool MustUpdate{get;set;}
public bool NeedRestart{get;set;}
public string Detail{get;set;}
public long FileSize{get;set;}
public string MD5{get;set;}
public long UpdaterVersion { get; set; }
public string UpdaterDownloadUrl{get;set;}


    }
}
