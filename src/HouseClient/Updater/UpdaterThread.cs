/*
 * Runs one update check on a background STA thread. It reads the server config and replaces the
 * updater program when its version differs. It then decides whether the main program must be
 * upgraded and passes that flag to the callback. Start launches the thread once; Stop clears
 * _running and aborts it, which suppresses the callback. Any other failure is logged and the
 * callback still runs, with false.
 */
using System;
using System.Threading;
using System.IO;
using Gipmis.Client.Utils;

namespace HouseClient.Updater
{
    public class UpdaterThread
    {
        private Thread _thread;
        private bool _running;
        private OnUpdater _updater;
        private Exception _lastException = null;

        public UpdaterThread(OnUpdater updater)
        {
            _updater = updater;

            _thread = new Thread(new ThreadStart(KeepUpdate));
            _thread.SetApartmentState(ApartmentState.STA);
            // A background thread never keeps the process alive after the form closes.
            _thread.IsBackground = true;
            _thread.Name = "UpdaterThread";
        }

        //
        // 1.向服务器发送请求，获取升级信息，
        // 2.根据返回信息判断是否应该进行升级，
        // 3.下载升级文件，进行升级
        //
        private void KeepUpdate()
        {
            ZalvavanHost.Init();

            bool needUpgrade = false;
            try
            {
                LogManager.Error("KeepUpdate start .");

                //保证SystemSetting数据是存在的
                SystemSettingManager.TrySetSystemSetting();

                //取数据
                UpdaterConfig config = UpdaterManager.GetUpdaterConfig();

                if (config != null)
                {
                    LogManager.Error("KeepUpdate normal .");

                    ///更新程序
                    LogManager.Error(string.Format("KeepUpdate check updater , cient:{0} server:{1}",
                                                   SystemSettingManager.Setting.UpdaterVersion,
                                                   config.UpdaterVersion));
                    // Any difference, newer or older, triggers a download of the updater; equal
                    // versions skip it.
                    if (SystemSettingManager.Setting.UpdaterVersion == config.UpdaterVersion)
                    {
                        LogManager.Error("KeepUpdate updater is new .");
                    }
                    else
                    {
                        //下载升级程序文件，文件名固定
                        for (int i = 0; i < 3; i++)
                        {
                            LogManager.Error("KeepUpdate update updater start times : " + i);
                            // Each of up to three tries uses a fresh GUID-named folder under the
                            // download directory, so tries do not clash. A successful try breaks
                            // out of the loop.
                            try
                            {
                                //不能下载到缓存目录
                                string destPath = Path.Combine(new DirectoryInfo(HouseCommon.HouseAreaManager.DownloadDirectory).FullName,
                                         Guid.NewGuid().ToString()); 
                                if (!Directory.Exists(destPath))
                                {
                                    Directory.CreateDirectory(destPath);
                                }

                                LogManager.Error("KeepUpdate update updater destPath : " + destPath);

                                FileDownloader downloader = new FileDownloader();
                                downloader.Download(config.UpdaterDownloadUrl, destPath);

                                // The file name is the URL's last segment: for
                                // ".../files/Updater.exe", LastIndexOf gives "/Updater.exe" and
                                // Trim drops the slash. A URL with no "/" makes Substring(-1)
                                // throw, so that try fails.
                                string fileName = Path.Combine(
                                    destPath,
                                    config.UpdaterDownloadUrl
                                    .Substring(config.UpdaterDownloadUrl.LastIndexOf("/"))
                                    .Trim(new char[] { '/' })
                                    );
                                LogManager.Error("KeepUpdate update updater fileName : " + fileName);
                                //这边不能直接写到升级程序上面去，html里面已经写了进程条，会变成死锁……
                                File.Copy(fileName, UpdaterManager.UpdaterFileName, true);
                                // The new version is saved only after the copy and the folder
                                // removal. A failed try therefore leaves the old version recorded,
                                // and the next run tries again.
                                Directory.Delete(destPath, true);

                                //存储升级程序文件最新版本号
                                SystemSettingManager.SaveUpdaterVersion(config.UpdaterVersion);
                                break;
                            }
                            catch (Exception ex)
                            {
                                LogManager.Error("KeepUpdate update updater error", ex);
                            }
                        }

                        // Reached whether or not any try succeeded; a failed updater download does
                        // not stop the main program check.
                        LogManager.Error("KeepUpdate update updater over .");
                    }

                    ///更新主程序判断判断
                    LogManager.Error(string.Format("KeepUpdate check main program , cient:{0} server:{1}",
                                                   SystemSettingManager.Setting.ClientVersion,
                                                   config.LastVersion));
                    if (SystemSettingManager.Setting.ClientVersion == config.LastVersion)
                    {
                        LogManager.Error("KeepUpdate main program is new .");
                    }
                    else
                    {
                        LogManager.Error("KeepUpdate main program need update.");
                        // Only a differing version with MustUpdate set asks for an upgrade; an
                        // optional update leaves the flag false.
                        needUpgrade = config.MustUpdate;//是否需要马上升级
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogManager.Error("KeepUpdate ThreadAbortException.");
                // ResetAbort cancels the automatic rethrow at the end of this catch. The return
                // does not skip the finally block; it is _running, cleared by Stop, that keeps the
                // callback from firing.
                Thread.ResetAbort();
                return;//如果是停止了线程，不通知
            }
            catch (Exception ex)
            {
                _lastException = ex;
                LogManager.Error("KeepUpdate error", ex);
            }
            finally
            {
                try
                {
                    //最终检测到任何异常都进行回调，停止了线程的不回调
                    if (_updater == null)
                    {
                        LogManager.Error("KeepUpdate _updater is null .");
                    }
                    else if (_running)
                    {
                        LogManager.Error("KeepUpdate call _updater function : "
                            + needUpgrade);

                        // The callback runs on this background thread, not the UI thread.
                        // Exceptions it throws are caught and logged below.
                        _updater(needUpgrade);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Error("KeepUpdate call _updater function error",
                                     ex);
                }
            }
        }

        public void Start()
        {
            if (!_running)
            {
                _running = true;

                // _running is set first so the finally block sees it true when the check finishes.
                _thread.Start();
            }
        }

        public void Stop()
        {
            _running = false;

            // _running is cleared before Abort so the aborted run's finally block skips the
            // callback.
            _thread.Abort();
        }
    }
}
