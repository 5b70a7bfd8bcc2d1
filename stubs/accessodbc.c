/*
 * Stand-in for the Microsoft Access ODBC driver, which does not exist on Linux. It exports only
 * SQLDriverConnect: the connection string's DBQ= (the database file) becomes Database=, and the
 * call goes on to Debian's SQLite ODBC driver, whose other functions the driver manager finds
 * through this library's link to it. SQLITE_ODBC, the SQLite driver's full path, is set by
 * stubs/setup.sh when it builds this file.
 */
#include <ctype.h>
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <sql.h>
#include <sqlext.h>

typedef SQLRETURN (SQL_API *DriverConnect)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *,
                                           SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT);

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC hdbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT inlen,
                                   SQLCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen,
                                   SQLUSMALLINT completion)
{
    static DriverConnect sqlite;
    if (!sqlite) {
        void *driver = dlopen(SQLITE_ODBC, RTLD_NOW);
        if (!driver || !(sqlite = (DriverConnect)dlsym(driver, "SQLDriverConnect")))
            return SQL_ERROR;
    }
    size_t len = inlen == SQL_NTS ? strlen((char *)in) : (size_t)inlen;
    char *connect = malloc(len * 3 + 1), *to = connect;
    for (size_t i = 0; i < len; i++) {
        if ((i == 0 || in[i - 1] == ';') && i + 4 <= len && strncasecmp((char *)in + i, "DBQ=", 4) == 0) {
            strcpy(to, "Database=");
            to += 9;
            i += 3;
        } else
            *to++ = (char)in[i];
    }
    *to = 0;
    SQLRETURN ret = sqlite(hdbc, hwnd, (SQLCHAR *)connect, SQL_NTS, out, outmax, outlen, completion);
    free(connect);
    return ret;
}
