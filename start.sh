#!/usr/bin/env bash
# Starts a program of this repository on this machine, in the foreground, with what it needs:
#   ./start.sh api        the Api on http://127.0.0.1:5000, after starting the SQL Server stand-in, RabbitMQ
#                         (when installed), the CDN and the FTP server unless they are running, the sign-in servers
#                         (need_signin) and the log service stand-in (RabbitMQ's activity logs into the log database)
#   ./start.sh sqlserver  the SQL Server stand-in on 127.0.0.1:1433 (data in ./run/sqlserver; the databases
#                         Welrinix and Vita are made from 003_Data/Database when absent)
#   ./start.sh aras       002_ARAS on http://127.0.0.1:5010, after starting the SQL Server stand-in unless running
#   ./start.sh example <job>  008's example program under Mono (jobs: see README), with the services it calls
#   ./start.sh cdn        the CDN (005) on http://127.0.0.1:5020 with ./run/cdn as its content folder
#   ./start.sh classroom  the Adobe Connect, Skyroom and Citra stand-ins on 127.0.0.1:5030, 5031 and 5032
#   ./start.sh sipa       the SIPA payment token service stand-in on 127.0.0.1:5039
# Programs started in the background log to ./run/<name>.log.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
mkdir -p run

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

sqlserver_command=(dotnet run --project stubs/SqlServerStandIn -- --port 1433 --data ./run/sqlserver
  --init Welrinix=003_Data/Database/Welrinix --init Vita=003_Data/Database/Vita)

# The stand-in listens at once but says "listening on" only when the databases are made.
need_sqlserver() {
  listening 1433 && return 0
  echo "starting the SQL Server stand-in (log: run/sqlserver.log)"
  nohup "${sqlserver_command[@]}" > run/sqlserver.log 2>&1 &
  for _ in $(seq 1 300); do
    grep -q 'listening on' run/sqlserver.log 2>/dev/null && return 0
    kill -0 $! 2>/dev/null || { cat run/sqlserver.log >&2; exit 1; }
    sleep 1
  done
  echo "the SQL Server stand-in did not start" >&2; exit 1
}

# Without RabbitMQ the Api writes its logs to its log file instead.
need_rabbitmq() {
  listening 5672 && return 0
  command -v rabbitmq-server >/dev/null || { echo "RabbitMQ is not installed: logs go to the Api's log file"; return 0; }
  echo "starting RabbitMQ"
  rabbitmq-server -detached || true
  for _ in $(seq 1 60); do listening 5672 && return 0; sleep 1; done
  echo "RabbitMQ did not start: logs go to the Api's log file"
}

# The Account service's servers, each unless running: 002_ARAS (5010), Debian's slapd with stubs/Ldap's directory
# (5040, data in ./run/ldap), Python's smtpd writing the mail it is sent to run/smtp.log (5041) and the SSO stand-in
# (5033-5038).
need_signin() {
  listening 5010 || { echo "starting ARAS (log: run/aras.log)"; nohup dotnet run --project 002_ARAS -- --urls http://127.0.0.1:5010 > run/aras.log 2>&1 & }
  if ! listening 5040 && command -v slapd >/dev/null; then
    mkdir -p run/ldap
    sed "s#@DIR@#$root/run/ldap#g" stubs/Ldap/slapd.conf > run/ldap/slapd.conf
    [ -e run/ldap/data.mdb ] || slapadd -f run/ldap/slapd.conf -l stubs/Ldap/base.ldif
    slapd -f run/ldap/slapd.conf -h ldap://127.0.0.1:5040/
  fi
  listening 5041 || nohup /usr/bin/python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:5041 > run/smtp.log 2>&1 &
  listening 5033 || nohup dotnet run --project stubs/SsoStandIn > run/sso.log 2>&1 &
}

# The CDN (005) on 127.0.0.1:5020 (the CdnUrl setting) under Mono, its content folder ./run/cdn; log run/cdn.log.
need_cdn() {
  listening 5020 && return 0
  command -v fastcgi-mono-server4 >/dev/null || { echo "fastcgi-mono-server4 is not installed: no CDN"; return 0; }
  echo "starting the CDN (log: run/cdn.log)"
  dotnet build -v q 005_CaldabexDistributedCdn > run/cdn.log 2>&1
  nohup 005_CaldabexDistributedCdn/run-cdn.sh 5020 "$root/run/cdn" >> run/cdn.log 2>&1 &
}

# The FTP server the Api uploads files to (Debian's python3-pyftpdlib): 127.0.0.1:5042, the user name and password
# of the FileTransferProtocol* settings in 04-Data.sql. Its folder is the CDN's content folder, ./run/cdn, so that
# the CDN serves what is uploaded.
need_ftp() {
  listening 5042 && return 0
  echo "starting the FTP server (log: run/ftp.log)"
  mkdir -p run/cdn
  nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 5042 -w -d run/cdn -u standin -P standin > run/ftp.log 2>&1 &
  for _ in $(seq 1 30); do listening 5042 && return 0; sleep 1; done
  cat run/ftp.log >&2; exit 1
}

# The log service stand-in stores RabbitMQ's activity logs in the log database (Vita); its pid is in run/logservice.pid.
need_logservice() {
  listening 5672 || return 0
  [ -f run/logservice.pid ] && kill -0 "$(cat run/logservice.pid)" 2>/dev/null && return 0
  echo "starting the log service stand-in (log: run/logservice.log)"
  nohup dotnet run --project stubs/LogServiceStandIn > run/logservice.log 2>&1 &
  echo $! > run/logservice.pid
}

case "${1:-}" in
  api)
    need_sqlserver
    need_rabbitmq
    need_logservice
    need_signin
    need_cdn
    need_ftp
    cd 001_Api
    exec dotnet run -- --urls http://127.0.0.1:5000 ;;
  sqlserver)
    exec "${sqlserver_command[@]}" ;;
  aras)
    need_sqlserver
    exec dotnet run --project 002_ARAS -- --urls http://127.0.0.1:5010 ;;
  cdn)
    dotnet build 005_CaldabexDistributedCdn
    exec 005_CaldabexDistributedCdn/run-cdn.sh 5020 "$root/run/cdn" ;;
  classroom)
    exec dotnet run --project stubs/ClassroomStandIn ;;
  sipa)
    exec dotnet run --project stubs/SipaTokenStandIn -- --port 5039 ;;
  example)
    # 008's example program under Mono, one job (${2}), with its services on the ports of its App.config.
    listening 16379 || redis-server --port 16379 --bind 127.0.0.1 --requirepass REDIS_PASSWORD_PLACEHOLDER --save "" --appendonly no --daemonize yes
    need_rabbitmq
    listening 5091 || { nohup dotnet run --project stubs/RahyabSmsStandIn -- --port 5091 > run/sms.log 2>&1 & }
    listening 14330 || { nohup dotnet run --project stubs/SqlServerStandIn -- --port 14330 --data ./run/example > run/example-sql.log 2>&1 & }
    for _ in $(seq 1 120); do listening 14330 && break; sleep 1; done
    listening 5090 || { nohup dotnet run --project 002_ARAS -- --urls http://127.0.0.1:5090 \
      --ConnectionStrings:DataBaseConnection="Data Source=127.0.0.1,14330;Initial Catalog=Aras;User ID=sa;Password=sa;Encrypt=false" > run/example-aras.log 2>&1 & }
    dotnet build -v q 008_CaldabexLMSFramework/Example
    for port in 5091 5090; do for _ in $(seq 1 120); do listening $port && break; sleep 1; done; done
    exec mono 008_CaldabexLMSFramework/Example/bin/Debug/net48/Caldabex.LMS.Framework.Example.exe "${2:-}" ;;
  *)
    echo "usage: $0 api|sqlserver|aras|cdn|classroom|sipa|example <job>" >&2; exit 2 ;;
esac
