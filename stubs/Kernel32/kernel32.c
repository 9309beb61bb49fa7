/* Stand-in for kernel32.dll's GetStartupInfoA on Linux (mapped by a <dllmap> in the program's .exe.config).
   The show state a Windows parent passes through CreateProcess/ShellExecute comes here from the environment
   variable STARTUPINFO_SHOWWINDOW (a number, e.g. 7 = SW_SHOWMINNOACTIVE); unset means no show state. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    int32_t cb;
    void *lpReserved;
    void *lpDesktop;
    void *lpTitle;
    int32_t dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
    int16_t wShowWindow;
    int16_t cbReserved2;
    void *lpReserved2;
    void *hStdInput;
    void *hStdOutput;
    void *hStdError;
} STARTUPINFOA;

#define STARTF_USESHOWWINDOW 0x00000001

void GetStartupInfoA(STARTUPINFOA *si)
{
    const char *show = getenv("STARTUPINFO_SHOWWINDOW");
    memset(si, 0, sizeof *si);
    si->cb = (int32_t)sizeof *si;
    if (show && *show) {
        si->dwFlags = STARTF_USESHOWWINDOW;
        si->wShowWindow = (int16_t)atoi(show);
    }
}
