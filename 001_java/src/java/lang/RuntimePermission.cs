/*
 * Sealed permission that passes its name, and optionally actions, unchanged to BasicPermission.
 */
using java.security;

namespace java.lang {
public sealed class RuntimePermission : BasicPermission {
    public RuntimePermission(string text) :
        base(text) {
    }

    public RuntimePermission(string name, string actions) :
        base(name, actions) {
    }
}

}
