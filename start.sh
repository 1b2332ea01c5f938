#!/usr/bin/env bash
# Starts eMailerService on this machine: builds it, puts the shipped registry settings in place,
# starts the SQL Server and mail server stand-ins (stubs/) unless they already listen, then runs
# one send pass, or with -service the Windows service under mono-service. Its files are in run/.
set -e
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -c Release -nologo -v q > /dev/null
dotnet build eMailerService -c Release -nologo -v q > /dev/null
reg=~/.mono/registry/CurrentUser/software/telvatra/emailerpro
mkdir -p $reg run
cp eMailerService/settings/values.xml $reg/
cd run
listens() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2> /dev/null; }
listens 1433 || nohup mono ../stubs/SqlServer/bin/Release/net48/SqlServer.exe 1433 emailer.db ../eMailerService/sql/emailer.sql > sqlserver.log 2>&1 &
listens 587 || nohup /usr/bin/python3 ../stubs/smtp/smtpd.py mail /etc/emailer-smtp/cert.pem /etc/emailer-smtp/key.pem > smtp.log 2>&1 &
for i in $(seq 50); do listens 1433 && listens 587 && break; sleep 0.2; done
exe=../eMailerService/bin/Release/net48/eMailerService.exe
if [ "$1" = -service ]; then
    exec mono-service -l:$PWD/eMailerService.lock -d:$PWD $exe -service
fi
exec mono $exe
