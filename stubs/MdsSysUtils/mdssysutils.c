/* Stand-in for MdsSysUtilsProxy.DLL, the ELMETOR_RES POS's native SQL library that the plug-in calls through its
   DllImports (mapped by the <dllmap> in plugin.pos.elmetor_res.dll.config). The POS's database here is the SQLite file
   that the PosResPos stand-in keeps its checks, menu and employees in: $ELMETOR_RES_DB, else /tmp/posrespos/<name>.db
   for the database name given to sqlInitConnection. It is attached under the owner name the queries use ("elmetor."),
   and the SQL Anywhere forms they use are translated: SELECT FIRST becomes LIMIT 1, and DATEFORMAT and SWITCHOFFSET are
   functions over SQLite's date arithmetic. A record set is read whole; each row comes back as its values joined by ';'
   (NULL as empty). Any error is kept for sqlGetLastErrorString; each call clears it first. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sqlite3.h>

static sqlite3 *db;
static char **rows;
static int row_count, row_at;
static char last_error[1024];

static int fail(const char *what)
{
    snprintf(last_error, sizeof last_error, "%s: %s", what, db ? sqlite3_errmsg(db) : "no connection");
    return 0;
}

static void free_rows(void)
{
    for (int i = 0; i < row_count; i++) free(rows[i]);
    free(rows);
    rows = NULL;
    row_count = row_at = 0;
}

/* Runs a one-value SQLite expression on the function's two arguments (?1, ?2) and returns its value. */
static void eval(sqlite3_context *ctx, const char *sql, sqlite3_value *a, const char *b)
{
    sqlite3_stmt *st;
    if (sqlite3_prepare_v2(sqlite3_context_db_handle(ctx), sql, -1, &st, NULL) != SQLITE_OK) {
        sqlite3_result_error(ctx, sqlite3_errmsg(sqlite3_context_db_handle(ctx)), -1);
        return;
    }
    sqlite3_bind_value(st, 1, a);
    sqlite3_bind_text(st, 2, b, -1, SQLITE_TRANSIENT);
    if (sqlite3_step(st) == SQLITE_ROW) sqlite3_result_value(ctx, sqlite3_column_value(st, 0));
    else sqlite3_result_null(ctx);
    sqlite3_finalize(st);
}

/* SWITCHOFFSET(datetimeoffset, minutes): the same instant written at another UTC offset. */
static void switchoffset(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    eval(ctx, "SELECT datetime(?1, ?2 || ' minutes') || printf('%+03d:%02d', ?2 / 60, abs(?2) % 60)",
         argv[0], (const char *)sqlite3_value_text(argv[1]));
}

/* DATEFORMAT(datetime, format): YYYY, MM, DD, HH, NN (minutes) and SS, any case; other characters stay as written. */
static void dateformat(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    static const char *symbols[][2] = { {"YYYY", "%Y"}, {"MM", "%m"}, {"DD", "%d"}, {"HH", "%H"}, {"NN", "%M"}, {"SS", "%S"} };
    const char *f = (const char *)sqlite3_value_text(argv[1]);
    char out[256];
    size_t n = 0;
    while (f && *f && n < sizeof out - 3) {
        size_t i, len = 0;
        for (i = 0; i < sizeof symbols / sizeof *symbols; i++)
            if (strncasecmp(f, symbols[i][0], len = strlen(symbols[i][0])) == 0) break;
        if (i < sizeof symbols / sizeof *symbols) {
            memcpy(out + n, symbols[i][1], 2);
            n += 2;
            f += len;
        } else {
            if (*f == '%') out[n++] = '%';
            out[n++] = *f++;
        }
    }
    out[n] = 0;
    eval(ctx, "SELECT strftime(?2, ?1)", argv[0], out);
}

/* SQL Anywhere's SELECT FIRST ... becomes SQLite's SELECT ... LIMIT 1; everything else is SQLite's own syntax. */
static char *translate(const char *cmd)
{
    while (isspace((unsigned char)*cmd)) cmd++;
    if (strncasecmp(cmd, "SELECT FIRST ", 13) != 0) return strdup(cmd);
    char *sql = malloc(strlen(cmd) + 16);
    sprintf(sql, "SELECT %s", cmd + 13);
    size_t n = strlen(sql);
    while (n > 0 && (isspace((unsigned char)sql[n - 1]) || sql[n - 1] == ';')) sql[--n] = 0;
    strcat(sql, " LIMIT 1");
    return sql;
}

int sqlIsConnectionOpen(int *isOpen)
{
    last_error[0] = 0;
    *isOpen = db != NULL;
    return db != NULL;
}

int sqlCloseConnection(void)
{
    last_error[0] = 0;
    free_rows();
    if (!db) return 0;
    sqlite3_close(db);
    db = NULL;
    return 1;
}

int sqlInitConnection(const char *szDbName, const char *szConnInfo, const char *szLicenseKey)
{
    char path[4096];
    const char *file = getenv("ELMETOR_RES_DB");
    sqlite3_stmt *st;
    if (db) sqlCloseConnection();
    last_error[0] = 0;
    if (file && *file) snprintf(path, sizeof path, "file:%s?mode=rw", file);
    else snprintf(path, sizeof path, "file:/tmp/posrespos/%s.db?mode=rw", szDbName);
    if (sqlite3_open_v2(":memory:", &db, SQLITE_OPEN_READWRITE | SQLITE_OPEN_URI, NULL) != SQLITE_OK)
        return fail("open");
    sqlite3_busy_timeout(db, 10000);
    sqlite3_create_function(db, "SWITCHOFFSET", 2, SQLITE_UTF8, NULL, switchoffset, NULL, NULL);
    sqlite3_create_function(db, "DATEFORMAT", 2, SQLITE_UTF8, NULL, dateformat, NULL, NULL);
    int ok = sqlite3_prepare_v2(db, "ATTACH DATABASE ?1 AS elmetor", -1, &st, NULL) == SQLITE_OK;
    if (ok) {
        sqlite3_bind_text(st, 1, path, -1, SQLITE_STATIC);
        ok = sqlite3_step(st) == SQLITE_DONE;
    }
    if (!ok) fail(path);
    sqlite3_finalize(st);
    if (!ok) {
        sqlite3_close(db);
        db = NULL;
    }
    return ok;
}

int sqlExecuteQuery(const char *szCmd)
{
    last_error[0] = 0;
    if (!db) return fail("execute");
    char *sql = translate(szCmd);
    int ok = sqlite3_exec(db, sql, NULL, NULL, NULL) == SQLITE_OK;
    free(sql);
    return ok ? 1 : fail("execute");
}

int sqlGetRecordSet(const char *szCmd)
{
    sqlite3_stmt *st;
    last_error[0] = 0;
    free_rows();
    if (!db) return fail("query");
    char *sql = translate(szCmd);
    int rc = sqlite3_prepare_v2(db, sql, -1, &st, NULL);
    free(sql);
    if (rc != SQLITE_OK) return fail("query");
    while ((rc = sqlite3_step(st)) == SQLITE_ROW) {
        size_t len = 1;
        int cols = sqlite3_column_count(st);
        for (int c = 0; c < cols; c++) len += (size_t)sqlite3_column_bytes(st, c) + 1;
        char *row = calloc(len, 1);
        for (int c = 0; c < cols; c++) {
            const unsigned char *v = sqlite3_column_text(st, c);
            if (c) strcat(row, ";");
            if (v) strcat(row, (const char *)v);
        }
        rows = realloc(rows, sizeof *rows * (row_count + 1));
        rows[row_count++] = row;
    }
    sqlite3_finalize(st);
    if (rc != SQLITE_DONE) {
        free_rows();
        return fail("query");
    }
    return 1;
}

/* Copies the row at the cursor (empty once the cursor leaves the record set). */
static void copy_row(char *out, int size)
{
    const char *row = row_at >= 0 && row_at < row_count ? rows[row_at] : "";
    if (size <= 0) return;
    strncpy(out, row, (size_t)size - 1);
    out[size - 1] = 0;
}

void sqlGetFirst(char *szOutRecordData, int dataSize) { row_at = 0; copy_row(szOutRecordData, dataSize); }
void sqlGetNext(char *szOutRecordData, int dataSize) { if (row_at < row_count) row_at++; copy_row(szOutRecordData, dataSize); }
void sqlGetPrev(char *szOutRecordData, int dataSize) { if (row_at >= 0) row_at--; copy_row(szOutRecordData, dataSize); }
void sqlGetLast(char *szOutRecordData, int dataSize) { row_at = row_count - 1; copy_row(szOutRecordData, dataSize); }

void sqlGetLastErrorString(char *szOutErrorString, int dataSize)
{
    if (dataSize <= 0) return;
    strncpy(szOutErrorString, last_error, (size_t)dataSize - 1);
    szOutErrorString[dataSize - 1] = 0;
}
