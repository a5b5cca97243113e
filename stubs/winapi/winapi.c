/*
 * Stand-in for the Windows calls the program makes: GetCurrentProcess, CloseHandle (kernel32),
 * OpenProcessToken, LookupPrivilegeValue, AdjustTokenPrivileges (advapi32), ExitWindowsEx,
 * ReleaseCapture, SendMessage (user32); see src/shutdownComputer.cs and Form1_MouseDown in
 * src/mainform.cs. Each call writes one line naming itself and its arguments to standard error
 * and reports success; nothing is shut down and no window is moved.
 *
 * The same file is built three times, as libkernel32.so, libadvapi32.so and libuser32.so
 * (stubs/pdfsm.sh does it). Mono finds libuser32.so and libadvapi32.so on LD_LIBRARY_PATH;
 * kernel32.dll it maps to its own internals, so libkernel32.so goes into LD_PRELOAD.
 */
#include <stdint.h>
#include <stdio.h>

/* TokPriv1Luid in shutdownComputer.cs: Pack = 1, 16 bytes. */
#pragma pack(push, 1)
typedef struct
{
    int32_t Count;
    int64_t Luid;
    int32_t Attr;
} TokPriv1Luid;
#pragma pack(pop)

/* LUID that Windows gives SeShutdownPrivilege. */
#define SHUTDOWN_PRIVILEGE_LUID 19

static const char *text(const char *s)
{
    return s == NULL ? "null" : s;
}

/* A pseudo handle meaning "this process", as on Windows. */
void *GetCurrentProcess(void)
{
    fprintf(stderr, "winapi: GetCurrentProcess() -> -1\n");
    return (void *)-1;
}

int CloseHandle(void *handle)
{
    fprintf(stderr, "winapi: CloseHandle(handle=%p) -> 1\n", handle);
    return 1;
}

/* Gives back a made-up token handle. */
int OpenProcessToken(void *process, int32_t access, void **token)
{
    if (token != NULL)
        *token = (void *)0x7001;
    fprintf(stderr, "winapi: OpenProcessToken(process=%p, access=0x%x) -> 1, token=%p\n",
        process, (unsigned)access, token == NULL ? NULL : *token);
    return 1;
}

/*
 * Declared without ExactSpelling and with the default (ANSI) character set: Mono passes the
 * strings as UTF-8 and probes LookupPrivilegeValue first (LookupPrivilegeValueA only if that is
 * missing), so the plain name is enough.
 */
int LookupPrivilegeValue(const char *host, const char *name, int64_t *luid)
{
    if (luid != NULL)
        *luid = SHUTDOWN_PRIVILEGE_LUID;
    fprintf(stderr, "winapi: LookupPrivilegeValue(host=%s, name=%s) -> 1, luid=%d\n", text(host),
        text(name), SHUTDOWN_PRIVILEGE_LUID);
    return 1;
}

int AdjustTokenPrivileges(void *token, int32_t disableAll, TokPriv1Luid *newState,
    int32_t length, void *previousState, void *returnLength)
{
    if (newState == NULL)
    {
        fprintf(stderr, "winapi: AdjustTokenPrivileges(token=%p, disableAll=%d, newState=null, "
            "length=%d, previousState=%p, returnLength=%p) -> 1\n",
            token, disableAll, length, previousState, returnLength);
        return 1;
    }
    fprintf(stderr, "winapi: AdjustTokenPrivileges(token=%p, disableAll=%d, "
        "newState={Count=%d, Luid=%lld, Attr=0x%x}, length=%d, previousState=%p, "
        "returnLength=%p) -> 1\n",
        token, disableAll, newState->Count, (long long)newState->Luid,
        (unsigned)newState->Attr, length, previousState, returnLength);
    return 1;
}

int ExitWindowsEx(int32_t flags, int32_t reason)
{
    fprintf(stderr, "winapi: ExitWindowsEx(flags=0x%x, reason=%d) -> 1 (nothing is shut down)\n",
        (unsigned)flags, reason);
    return 1;
}

int ReleaseCapture(void)
{
    fprintf(stderr, "winapi: ReleaseCapture() -> 1\n");
    return 1;
}

/*
 * Declared in mainform.cs with int arguments. It answers 0, which is what a window returns
 * when it has handled WM_NCLBUTTONDOWN; the form does not read it, and does not move.
 */
int SendMessage(int32_t hwnd, int32_t msg, int32_t wParam, int32_t lParam)
{
    fprintf(stderr, "winapi: SendMessage(hwnd=0x%x, msg=0x%x, wParam=%d, lParam=%d) -> 0\n",
        (unsigned)hwnd, (unsigned)msg, wParam, lParam);
    return 0;
}
