/*
 * Stand-in for SQLite.Interop.dll, the native library that System.Data.SQLite 1.0.111 calls.
 * The package ships it for Windows only, so this small replacement, written for this project
 * from the managed assembly's imports (monodis --implmap System.Data.SQLite.dll), is built with
 * gcc against the system's libsqlite3 into every output folder that loads System.Data.SQLite.
 *
 * It defines the *_interop entry points that the project's runs call, each over the standard
 * sqlite3 API; the plain sqlite3_* imports resolve through libsqlite3, which this library links.
 * At open it registers the SQL functions that the EF6 provider's SQL calls:
 * last_rows_affected() after every insert and update, charindex() for string Contains, and an
 * upper() that also upper-cases the accented Latin letters, as .NET's ToUpper does before a save.
 */
#include <sqlite3.h>
#include <string.h>

static const char *with_length(const char *text, int *len)
{
    *len = text ? (int)strlen(text) : 0;
    return text;
}

/* last_rows_affected(): the rows changed by the connection's last INSERT, UPDATE or DELETE. */
static void last_rows_affected(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    (void)argc; (void)argv;
    sqlite3_result_int(ctx, sqlite3_changes(sqlite3_context_db_handle(ctx)));
}

/* charindex(needle, haystack): 1-based byte position of needle in haystack, 0 when absent, NULL
 * when an argument is NULL. */
static void charindex(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    const char *needle = (const char *)sqlite3_value_text(argv[0]);
    const char *haystack = (const char *)sqlite3_value_text(argv[1]);
    const char *found;
    (void)argc;
    if (!needle || !haystack) {
        sqlite3_result_null(ctx);
        return;
    }
    found = strstr(haystack, needle);
    sqlite3_result_int(ctx, found ? (int)(found - haystack) + 1 : 0);
}

/* upper(text): ASCII a-z and the UTF-8 letters U+00E0..U+00FE (but the sign U+00F7) to upper case. */
static void upper(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    const unsigned char *in = sqlite3_value_text(argv[0]);
    int n = sqlite3_value_bytes(argv[0]), i;
    unsigned char *out;
    (void)argc;
    if (!in) {
        sqlite3_result_null(ctx);
        return;
    }
    out = sqlite3_malloc(n + 1);
    if (!out) {
        sqlite3_result_error_nomem(ctx);
        return;
    }
    for (i = 0; i < n; i++) {
        out[i] = in[i];
        if (in[i] >= 'a' && in[i] <= 'z')
            out[i] = in[i] - 32;
        else if (i > 0 && in[i - 1] == 0xC3 && in[i] >= 0xA0 && in[i] <= 0xBE && in[i] != 0xB7)
            out[i] = in[i] - 0x20;
    }
    out[n] = 0;
    sqlite3_result_text(ctx, (const char *)out, n, sqlite3_free);
}

int sqlite3_open_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(filename, db, flags, vfs);
    (void)extFuncs;
    if (rc == SQLITE_OK) {
        sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
        sqlite3_create_function(*db, "charindex", 2, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, charindex, 0, 0);
        sqlite3_create_function(*db, "upper", 1, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, upper, 0, 0);
    }
    return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int nbytes, sqlite3_stmt **stmt, const char **tail, int *nremain)
{
    int rc = sqlite3_prepare_v2(db, sql, nbytes, stmt, tail);
    *nremain = *tail ? nbytes - (int)(*tail - sql) : 0;
    return rc;
}

int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }

const char *sqlite3_errmsg_interop(sqlite3 *db, int *len) { return with_length(sqlite3_errmsg(db), len); }

const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *stmt, int i, int *len)
{
    return with_length(sqlite3_bind_parameter_name(stmt, i), len);
}

const char *sqlite3_column_name_interop(sqlite3_stmt *stmt, int i, int *len)
{
    return with_length(sqlite3_column_name(stmt, i), len);
}

const char *sqlite3_column_decltype_interop(sqlite3_stmt *stmt, int i, int *len)
{
    return with_length(sqlite3_column_decltype(stmt, i), len);
}

const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const unsigned char *text = sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return text;
}
