/* Stand-in for the two Windows functions that the program calls and Mono lacks: MoveWindow of
   user32.dll and GetProcessIoCounters of kernel32.dll. stubs/with-stubs has gcc build it into
   libuser32.so and libkernel32.so, where Mono finds them. */
#include <string.h>

/* There is no console window to place: moves nothing and succeeds. */
int MoveWindow(void *window, int x, int y, int width, int height, int repaint)
{
    return 1;
}

/* IO_COUNTERS is six 64-bit counts: gives zero counts and succeeds. */
int GetProcessIoCounters(void *process, unsigned long long counters[6])
{
    memset(counters, 0, 6 * sizeof counters[0]);
    return 1;
}
