/* Stand-in for Windows CE's coredll.dll: the three calls Launcher.Program makes.
 * Built by SmartGui5.csproj into libcoredll.so beside SmartGui5.exe, where Mono finds it
 * for DllImport("coredll.dll").
 * CreateEvent does the named-event part for real: an exclusive, non-blocking flock on a file
 * in the temp folder named after the event; when another process holds it, errno is 183
 * (ERROR_ALREADY_EXISTS), which Mono hands to Marshal.GetLastWin32Error. CloseHandle releases it.
 * FindWindow finds no window of another process here and returns NULL. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/file.h>
#include <unistd.h>

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    char path[4096];
    const char *tmp = getenv("TMPDIR");
    int n = snprintf(path, sizeof path, "%s/coredll-event-", tmp && *tmp ? tmp : "/tmp");
    for (const char *c = name ? name : ""; *c && n < (int)sizeof path - 1; c++)
        path[n++] = (*c == '/' || *c == ':') ? '_' : *c;
    path[n] = 0;
    int fd = open(path, O_RDWR | O_CREAT, 0666);
    if (fd < 0)
        return NULL;
    int held = flock(fd, LOCK_EX | LOCK_NB) != 0 && errno == EWOULDBLOCK;
    errno = held ? 183 : 0;
    return (void *)(intptr_t)(fd + 1);
}

int CloseHandle(void *handle)
{
    int fd = (int)(intptr_t)handle - 1;
    if (fd < 0)
        return 0;
    flock(fd, LOCK_UN);
    return close(fd) == 0;
}

void *FindWindow(const char *className, const char *windowName)
{
    return NULL;
}
