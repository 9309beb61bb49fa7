/* Stand-in for the user32.dll and shell32.dll calls of Microsoft.Win32.API (MiveZo.Core) on Linux, mapped by the
   <dllmap> entries in MiveZo.Core.dll.config. Hooks into another program's windows cannot exist here: the window
   calls keep a small table of the windows they are told about (style, parent, rectangle in screen coordinates,
   visibility), no window events are ever raised, and no window has a class name or title. ShellExecuteEx starts
   a .exe under mono (anything else directly), handing the show state on as STARTUPINFO_SHOWWINDOW. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>
#include <sys/stat.h>
#include <pthread.h>

typedef struct { int32_t Left, Top, Right, Bottom; } RECT;

typedef struct {
    void *hwnd, *parent;
    int32_t style;
    RECT rect;
    int known_rect, visible;
} WINDOW;

static WINDOW windows[256];
static int window_count;
static intptr_t next_hook;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static WINDOW *find(void *hwnd, int create)
{
    for (int i = 0; i < window_count; i++)
        if (windows[i].hwnd == hwnd)
            return &windows[i];
    if (!create || hwnd == NULL || window_count == 256)
        return NULL;
    memset(&windows[window_count], 0, sizeof(WINDOW));
    windows[window_count].hwnd = hwnd;
    return &windows[window_count++];
}

void *SetWinEventHook(uint32_t eventMin, uint32_t eventMax, void *hmod, void *proc, int32_t pid, int32_t tid, uint32_t flags)
{
    pthread_mutex_lock(&lock);
    void *hook = (void *)++next_hook;
    pthread_mutex_unlock(&lock);
    return hook;
}

int32_t UnhookWinEvent(void *hook)
{
    return hook != NULL && (intptr_t)hook <= next_hook;
}

int32_t SetWindowLong(void *hwnd, int32_t index, int32_t value)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(hwnd, 1);
    int32_t old = 0;
    if (w && index == -16) { old = w->style; w->style = value; }
    pthread_mutex_unlock(&lock);
    return old;
}

int32_t GetWindowLong(void *hwnd, int32_t index)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(hwnd, 0);
    int32_t value = (w && index == -16) ? w->style : 0;
    pthread_mutex_unlock(&lock);
    return value;
}

void *SetParent(void *child, void *parent)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(child, 1);
    void *old = NULL;
    if (w) { old = w->parent; w->parent = parent; }
    pthread_mutex_unlock(&lock);
    return old;
}

int32_t GetWindowRect(void *hwnd, RECT *rect)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(hwnd, 0);
    int found = w && w->known_rect;
    if (found) *rect = w->rect;
    pthread_mutex_unlock(&lock);
    return found;
}

/* x/y are relative to the parent window, as for a child window; the stored rectangle is in screen coordinates.
   Flags: SWP_NOSIZE 1, SWP_NOMOVE 2, SWP_SHOWWINDOW 0x40, SWP_HIDEWINDOW 0x80. */
int32_t SetWindowPos(void *hwnd, void *after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(hwnd, 1);
    if (w) {
        WINDOW *p = find(w->parent, 0);
        if (p && p->known_rect) { x += p->rect.Left; y += p->rect.Top; }
        if (flags & 2) { x = w->rect.Left; y = w->rect.Top; }
        if (flags & 1) { cx = w->rect.Right - w->rect.Left; cy = w->rect.Bottom - w->rect.Top; }
        w->rect.Left = x; w->rect.Top = y; w->rect.Right = x + cx; w->rect.Bottom = y + cy;
        w->known_rect = 1;
        if (flags & 0x40) w->visible = 1;
        if (flags & 0x80) w->visible = 0;
    }
    pthread_mutex_unlock(&lock);
    return w != NULL;
}

int32_t SetForegroundWindow(void *hwnd)
{
    return hwnd != NULL;
}

/* GA_PARENT 1, GA_ROOT 2, GA_ROOTOWNER 3 (no owners are known, so the root). */
void *GetAncestor(void *hwnd, uint32_t flags)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(hwnd, 0);
    void *result = hwnd;
    if (flags == 1)
        result = w ? w->parent : NULL;
    else
        while (w && w->parent) { result = w->parent; w = find(w->parent, 0); }
    pthread_mutex_unlock(&lock);
    return result;
}

/* No window has a class name or title, so a class or title asked for never matches. */
void *FindWindowExA(void *parent, void *childAfter, const char *className, const char *windowName)
{
    void *result = NULL;
    if ((className && *className) || (windowName && *windowName))
        return NULL;
    pthread_mutex_lock(&lock);
    int i = 0;
    if (childAfter) {
        while (i < window_count && windows[i].hwnd != childAfter) i++;
        i++;
    }
    for (; i < window_count; i++)
        if (windows[i].parent == parent) { result = windows[i].hwnd; break; }
    pthread_mutex_unlock(&lock);
    return result;
}

int32_t IsWindowVisible(void *hwnd)
{
    pthread_mutex_lock(&lock);
    WINDOW *w = find(hwnd, 0);
    int visible = w && w->visible;
    pthread_mutex_unlock(&lock);
    return visible;
}

int32_t GetWindowText(void *hwnd, char *text, int32_t max)
{
    if (max > 0) text[0] = 0;
    return 0;
}

int32_t GetClassName(void *hwnd, char *name, int32_t max)
{
    if (max > 0) name[0] = 0;
    return 0;
}

typedef struct {
    int32_t cbSize;
    uint32_t fMask;
    void *hwnd;
    const char *lpVerb, *lpFile, *lpParameters, *lpDirectory;
    int32_t nShow;
    void *hInstApp, *lpIDList;
    const char *lpClass;
    void *hkeyClass;
    uint32_t dwHotKey;
    void *hIcon, *hProcess;
} SHELLEXECUTEINFO;

int32_t ShellExecuteEx(SHELLEXECUTEINFO *info)
{
    if (info == NULL || info->lpFile == NULL || access(info->lpFile, F_OK) != 0)
        return 0;
    size_t len = strlen(info->lpFile);
    int is_exe = len > 4 && strcasecmp(info->lpFile + len - 4, ".exe") == 0;
    char show[16];
    snprintf(show, sizeof show, "%d", info->nShow);
    /* Started programs are not waited for: a middle child starts the program and ends at once. */
    pid_t pid = fork();
    if (pid < 0)
        return 0;
    if (pid > 0) {
        waitpid(pid, NULL, 0);
    } else if (fork() != 0) {
        _exit(0);
    } else {
        char *argv[64];
        int argc = 0;
        /* Windows names a process after its .exe, and Mono's process list after the binary that runs (/proc/<pid>/exe):
           mono runs through a hard link named after the program where one can be made. */
        char named[4096], mono[4096];
        if (is_exe) {
            const char *base = strrchr(info->lpFile, '/');
            base = base ? base + 1 : info->lpFile;
            snprintf(named, sizeof named, "%s/mivezo-programs", P_tmpdir);
            mkdir(named, 0755);
            snprintf(named + strlen(named), sizeof named - strlen(named), "/%.*s", (int)strlen(base) - 4, base);
            ssize_t n = readlink("/proc/self/exe", mono, sizeof mono - 1);
            mono[n > 0 ? n : 0] = 0;
            argv[argc++] = access(named, X_OK) == 0 || (n > 0 && link(mono, named) == 0) ? named : "mono";
        }
        argv[argc++] = (char *)info->lpFile;
        char *params = info->lpParameters ? strdup(info->lpParameters) : NULL;
        for (char *arg = params ? strtok(params, " ") : NULL; arg && argc < 63; arg = strtok(NULL, " "))
            argv[argc++] = arg;
        argv[argc] = NULL;
        if (info->lpDirectory && *info->lpDirectory) chdir(info->lpDirectory);
        setenv("STARTUPINFO_SHOWWINDOW", show, 1);
        execvp(argv[0], argv);
        _exit(127);
    }
    info->hProcess = NULL;
    info->hInstApp = (void *)33; /* > 32: success */
    return 1;
}
