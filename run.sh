#!/usr/bin/env bash
# Starts PeldaVan with its stand-ins. Builds the solution and the stand-ins, starts the SQL Server
# stand-in (127.0.0.1:14330, data in ~/.peldavan/db) and the book-data stand-in (127.0.0.1:8090,
# the server named in config/Z3950Server.xml; records kept in ~/.peldavan/books.json). When the
# program's connection setting (config.ini [UnionCatalog] dbString) is empty it is pointed at the
# SQL stand-in, and on first start the program's own set-up script creates the tables there.
# Then runs the program (under xvfb-run when there is no display) and stops the stand-ins after it.
# Settings: PELDAVAN_SQL_PORT (14330), PELDAVAN_HOME (~/.peldavan).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
sql_port=${PELDAVAN_SQL_PORT:-14330}
book_port=8090
home=${PELDAVAN_HOME:-$HOME/.peldavan}
out=$PWD/PeldaVan/bin/Debug/net48

dotnet build PeldaVan.sln -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -nologo -v q
dotnet build stubs/BookService/BookService.csproj -c Release -nologo -v q

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
for p in "$sql_port" "$book_port"; do
  if listening "$p"; then echo "port $p is already in use; stop what is running there first" >&2; exit 1; fi
done

mkdir -p "$home/db"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port "$sql_port" --data "$home/db" &
pids+=($!)
dotnet stubs/BookService/bin/Release/net10.0/BookService.dll --port "$book_port" --data "$home/books.json" &
pids+=($!)
for i in $(seq 100); do
  listening "$sql_port" && listening "$book_port" && break
  sleep 0.2
done

# With the program's own code (Mono's C# shell): fill in an empty dbString (stored encrypted) and,
# when it names the SQL stand-in, run the set-up script (findBookService.init) if tb_info is missing.
standin="Data Source=127.0.0.1,$sql_port;Initial Catalog=peldavan;User ID=sa;Password=sa"
(cd "$out" && csharp -r:System.Data -r:./DalsaVo.dll -r:./GALDALIADBUtility.dll -r:./PeldaVanService.dll -e "
  var ini = \"$out/config/config.ini\";
  var cs = DalsaVo.EncodeAndDecode.ConfigDecrypt(DalsaVo.IniFileHelper.GetString(\"UnionCatalog\", \"dbString\", \"\", ini));
  if (cs == \"\") { cs = \"$standin\"; DalsaVo.IniFileHelper.WriteString(\"UnionCatalog\", \"dbString\", DalsaVo.EncodeAndDecode.ConfigEncrypt(cs), ini); }
  GALDALIA.DBUtility.DbHelperSQL.connectionString = cs;
  if (cs == \"$standin\" && !GALDALIA.DBUtility.DbHelperSQL.Exists(\"select count(1) from sysobjects where name = @n\", new System.Data.SqlClient.SqlParameter(\"@n\", \"tb_info\")))
    print(PeldaVan.Service.ServiceCenter.Instance.findBookService.init() ? \"database set up\" : \"database set-up failed\");
")

if [ -n "${DISPLAY:-}" ]; then
  mono "$out/PeldaVan.exe"
else
  xvfb-run -a mono "$out/PeldaVan.exe"
fi
