#!/usr/bin/env bash
# Starts the program: builds it, starts the SQL Server stand-in on 127.0.0.1:14330 unless something
# already listens there (data file db/CRM.db, made from db/CRM.sql on first start), then the program.
set -e
cd "$(dirname "$0")"
dotnet build CRM.sln -v q -nologo >/dev/null
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
  mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 14330 db/CRM.db db/CRM.sql &
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
MONO_IOMAP=all exec mono bin/Debug/net48/CRM_Winform.exe
