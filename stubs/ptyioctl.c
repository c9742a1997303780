/*
 * Stand-in for a USB COM port's modem lines, preloaded (LD_PRELOAD) into the program or the test
 * host. A pseudo-terminal has no modem lines, so the TIOCMGET and TIOCMSET calls that Mono's
 * SerialPort makes on opening it fail ("Inappropriate ioctl for device"); this library answers
 * those two from a value it keeps, and passes every other call on unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)) {
        if (request == TIOCMGET) {
            *(int *)arg = modem_lines;
            return 0;
        }
        if (request == TIOCMSET) {
            modem_lines = *(int *)arg;
            return 0;
        }
    }
    return result;
}
