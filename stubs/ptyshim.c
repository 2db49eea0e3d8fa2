/* An LD_PRELOAD shim for trying the tool over a pty instead of a real serial line (no device here).
 * Mono's SerialPort.Open reads and sets the modem lines (DTR, RTS) with ioctls that a pty refuses
 * with ENOTTY. Where the real call fails that way, TIOCMGET answers "no lines set" and TIOCMSET,
 * TIOCMBIS and TIOCMBIC succeed; every other call is passed on unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        rc = 0;
    }
    return rc;
}
