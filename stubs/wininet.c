/* Stand-in for Windows' wininet.dll, which Linux has not: only InternetCheckConnection, as DescNet calls it.
   It opens a TCP connection to the URL's host and port (80 when the URL names none): 1 when it connects, else 0.
   Build: gcc -shared -fPIC -o stubs/libwininet.so stubs/wininet.c; Mono finds it with LD_LIBRARY_PATH=stubs. */
#include <netdb.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

int InternetCheckConnection(const char *url, int flags, int reserved)
{
    char gazda[256] = "", port[16] = "80";
    const char *p = strstr(url, "://");
    struct addrinfo cerere = { .ai_socktype = SOCK_STREAM }, *adrese, *a;
    int conectat = 0;

    sscanf(p ? p + 3 : url, "%255[^:/]:%15[0-9]", gazda, port);
    if (getaddrinfo(gazda, port, &cerere, &adrese) != 0)
        return 0;
    for (a = adrese; a && !conectat; a = a->ai_next) {
        int s = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
        conectat = s >= 0 && connect(s, a->ai_addr, a->ai_addrlen) == 0;
        if (s >= 0)
            close(s);
    }
    freeaddrinfo(adrese);
    return conectat;
}
