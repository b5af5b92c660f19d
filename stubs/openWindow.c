/* Stand-in for the WebGL page's openWindow plugin: prints the address that the page would open. */
#include <stdio.h>

void openWindow(const char *url)
{
    printf("Page opens %s\n", url);
    fflush(stdout);
}
