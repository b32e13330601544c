/* Stand-in for the Windows "Microsoft Access Driver (*.mdb)": a unixODBC driver that turns the
   connection string's Dbq=<path> into Database=<path> (backslashes to slashes) and hands every
   call on to Debian's SQLite ODBC driver (libsqlite3odbc.so), to which it is linked. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <strings.h>
#include <stdlib.h>
#include <sqlext.h>

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC hdbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT len,
    SQLCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
    static SQLRETURN (SQL_API *next)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *,
        SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT);
    size_t n = len == SQL_NTS ? strlen((char *)in) : (size_t)len;
    char *conn = malloc(n + 6), *p = conn, *end;
    const char *s = (const char *)in;
    SQLRETURN ret;
    if (!next)
        next = dlsym(RTLD_NEXT, "SQLDriverConnect");
    for (size_t i = 0; i < n; i++)
    {
        if (strncasecmp(s + i, "Dbq=", 4) == 0 && (i == 0 || s[i - 1] == ';'))
        {
            p = stpcpy(p, "Database=");
            for (i += 4; i < n && s[i] != ';'; i++)
                *p++ = s[i] == '\\' ? '/' : s[i];
            if (i < n)
                *p++ = ';';
            continue;
        }
        *p++ = s[i];
    }
    *p = 0;
    end = p;
    ret = next(hdbc, hwnd, (SQLCHAR *)conn, (SQLSMALLINT)(end - conn), out, outmax, outlen, completion);
    free(conn);
    return ret;
}
