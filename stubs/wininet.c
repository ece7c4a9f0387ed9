/* Stand-in for Windows' wininet.dll (Mono loads it as libwininet.so beside the program).
   Only InternetGetConnectedState, which frmMain calls before text recognition: it answers
   as Windows does for a LAN connection, TRUE with INTERNET_CONNECTION_LAN (0x02) while a
   network interface other than lo is up, else FALSE with no flags. */
#include <dirent.h>
#include <stdio.h>
#include <string.h>

int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
    DIR *dir = opendir("/sys/class/net");
    struct dirent *entry;
    char path[512];
    char state[16];
    int connected = 0;

    (void)dwReserved;
    while (dir != NULL && !connected && (entry = readdir(dir)) != NULL)
    {
        FILE *file;
        if (entry->d_name[0] == '.' || strcmp(entry->d_name, "lo") == 0)
            continue;
        snprintf(path, sizeof path, "/sys/class/net/%s/operstate", entry->d_name);
        file = fopen(path, "r");
        if (file == NULL)
            continue;
        connected = fgets(state, sizeof state, file) != NULL && strncmp(state, "up", 2) == 0;
        fclose(file);
    }
    if (dir != NULL)
        closedir(dir);
    *lpdwFlags = connected ? 0x02 : 0;
    return connected;
}
