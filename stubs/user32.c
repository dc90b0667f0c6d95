/* Stand-in for the two user32.dll calls the dialogs make (GetWindowLong, SetWindowLong).
   Mono has no Win32 window styles: this keeps each window's values in a small table,
   keyed by window and index, so a style read after a write gives back what was written. */
#include <stdint.h>

#define SLOTS 1024
static struct { intptr_t window; int index; int value; int used; } table[SLOTS];

static int slot(intptr_t window, int index)
{
    int i, free = -1;
    for (i = 0; i < SLOTS; i++) {
        if (table[i].used && table[i].window == window && table[i].index == index) return i;
        if (!table[i].used && free < 0) free = i;
    }
    if (free < 0) free = (int)((uintptr_t)window % SLOTS);
    table[free].used = 1; table[free].window = window; table[free].index = index; table[free].value = 0;
    return free;
}

int GetWindowLong(intptr_t window, int index) { return table[slot(window, index)].value; }

int SetWindowLong(intptr_t window, int index, int value)
{
    int i = slot(window, index), previous = table[i].value;
    table[i].value = value;
    return previous;
}
