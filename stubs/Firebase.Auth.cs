// Stand-in for Firebase Authentication (Firebase.Auth), the sign-in service: accounts are kept in
// memory for as long as the process runs, and no mail is sent. Only the members that the scripts
// call. Its tasks come back already complete.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase.Auth
{
    public class FirebaseUser
    {
        public string UserId { get; internal set; }
        public string DisplayName { get; internal set; }

        public Task SendEmailVerificationAsync()
        {
            return Task.CompletedTask;
        }
    }

    public class FirebaseAuth
    {
        public static FirebaseAuth DefaultInstance { get; } = new FirebaseAuth();

        readonly Dictionary<string, (string Clave, FirebaseUser Usuario)> Cuentas = new Dictionary<string, (string, FirebaseUser)>();

        public event EventHandler StateChanged;

        public FirebaseUser CurrentUser { get; private set; }

        public Task<FirebaseUser> CreateUserWithEmailAndPasswordAsync(string email, string password)
        {
            if (Cuentas.ContainsKey(email))
            {
                // Failures here fault the task with InvalidOperationException or
                // ArgumentException. The Firebase SDK faults it with a FirebaseException carrying
                // an AuthError code, so a check on that type or code never matches in this stub.
                return Task.FromException<FirebaseUser>(new InvalidOperationException("The email address is already in use by another account."));
            }
            if (!email.Contains('@'))
            {
                return Task.FromException<FirebaseUser>(new ArgumentException("The email address is badly formatted."));
            }
            if (password.Length < 6)
            {
                return Task.FromException<FirebaseUser>(new ArgumentException("The password must be 6 characters long or more."));
            }
            FirebaseUser usuario = new FirebaseUser { UserId = Guid.NewGuid().ToString("N") };
            Cuentas[email] = (password, usuario);
            Cambiar_Usuario(usuario);
            return Task.FromResult(usuario);
        }

        public Task<FirebaseUser> SignInWithEmailAndPasswordAsync(string email, string password)
        {
            if (!Cuentas.TryGetValue(email, out var cuenta) || cuenta.Clave != password)
            {
                return Task.FromException<FirebaseUser>(new InvalidOperationException("The email or the password is wrong."));
            }
            Cambiar_Usuario(cuenta.Usuario);
            return Task.FromResult(cuenta.Usuario);
        }

        public Task SendPasswordResetEmailAsync(string email)
        {
            if (!Cuentas.ContainsKey(email))
            {
                return Task.FromException(new InvalidOperationException("There is no user record for this email."));
            }
            return Task.CompletedTask;
        }

        public void SignOut()
        {
            Cambiar_Usuario(null);
        }

        void Cambiar_Usuario(FirebaseUser usuario)
        {
            CurrentUser = usuario;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
