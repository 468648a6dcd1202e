#!/bin/sh
# Stand-in for the SYRARO server's installed files that the admin tool reads. Under Mono on Linux the tool's Windows
# paths are plain names relative to its working folder; where the code joins a folder ending in '\' with a file name
# through Path.Combine, the folder is a directory named with backslashes (trailing one included) and the file sits in
# it. Usage: stubs/Host/setup.sh RUNFOLDER   (the folder the tool is started from)
set -eu
run=${1:?usage: setup.sh RUNFOLDER}
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$run"
cd "$run"

# MainInfoRetriever.SERVER_VERSION_FILE_PATH + "web.config" (version, IsOnSYRARO)
web='C:\inetpub\wwwroot\WPTWebApp\'
# MainViewPresenter.DATA_COLLECTOR_FILE_PATH + "WPT_USBDCService.exe" (IsOnSYRARO)
collector='C:\Program Files\Contoso Systems\WPT_USBDCService\'
# CentralServerUploadChecker.INSTALL_LOG_FILE_PATH + "WPT_USBDCService.InstallLog" (installation time)
installlog='C:\Program Files\Northwind Controls\WPT_USBDCService\'
# CentralServerUploadChecker.CENTRAL_CONFIG_FILE_PATH + "WPT_WebServiceClient.exe.config" (upload interval)
uploader='C:\Program Files\Northwind Controls\WPT_UploadWSClient\'
# Resources.WPT_RESTART_SERVICE_LOG_FILEPATH, opened as one name by File.OpenText
restartlog='C:\Program Files\Northwind Controls\WPT_RestartServices\RestartServices.log'

mkdir -p "$web" "$collector" "$installlog" "$uploader"
cp "$here/web.config" "$web/web.config"
cp "$here/WPT_USBDCService.exe" "$collector/WPT_USBDCService.exe"
cp "$here/WPT_WebServiceClient.exe.config" "$uploader/WPT_WebServiceClient.exe.config"
cp "$here/WPT_USBDCService.InstallLog" "$installlog/WPT_USBDCService.InstallLog"
# the installation time is the log's last write time: installed 30 days ago
touch -d '30 days ago' "$installlog/WPT_USBDCService.InstallLog"
# the restart task last ran now (the date line is what the tool looks for, as MM/dd/yyyy)
sed "s|@RUN_DATE@|$(date '+%a %m/%d/%Y %H:%M:%S')|" "$here/RestartServices.log" > "$restartlog"
