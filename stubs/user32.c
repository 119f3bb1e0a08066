/*
 * Stand-in for Windows' user32.dll, which cannot be had off Windows. Built by
 * Directory.Build.targets into each output folder. It holds only RegisterWindowMessage: the same
 * id for the same string, from 0xC000 on, within this process.
 */
#include <stdlib.h>
#include <string.h>

unsigned int RegisterWindowMessage(const char *name)
{
    static char *names[0x4000];
    static int count;
    int i;
    for (i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0)
            return 0xC000 + i;
    if (count == 0x4000)
        return 0;
    names[count] = strdup(name);
    return 0xC000 + count++;
}
