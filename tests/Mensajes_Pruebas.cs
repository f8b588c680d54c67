/*
 * Chat opens the message screen for a new profile, with ID_Firebase and ID_Perfil set in
 * PlayerPrefs. Sending writes a list of messages to the path named in the Enviar click; each test
 * uses a unique path. Writing the profile's Hay_Mensaje flag raises the new-message notice while
 * the screen is open, and opening the chat clears it, both on screen and in the database.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class Mensajes_Pruebas
{
    static Anfitrion Chat(out string id)
    {
        id = Ayuda.Perfil("remite", "fundador0", "fundador0");
        // The ID_Perfil pref, not the profile, is what the sent message records as Usuario.
        return Ayuda.Jugar("Vacio", "pref ID_Firebase " + id, "pref ID_Perfil remite", "open Enviar_Mensaje");
    }

    [Fact]
    public void Enviar_guarda_el_mensaje_y_lo_dice()
    {
        string ruta = Ayuda.Unico("chat");
        Anfitrion anfitrion = Chat(out string id);

        anfitrion.Ejecutar("set Mensaje_Enviar hola");
        anfitrion.Ejecutar("click Enviar " + ruta);

        Assert.Contains("MENSAJE ENVIADO", ((Enviar_Mensaje)anfitrion.Guion).Mensaje_Enviar.text);
        Dictionary<string, object> mensaje = (Dictionary<string, object>)Assert.Single((List<object>)Ayuda.Leer(ruta));
        Assert.Equal("hola", mensaje["Mensaje"]);
        Assert.Equal("remite", mensaje["Usuario"]);
        Assert.Equal(id, mensaje["ID"]);
        // The message stores only the day, as dd/MM/yyyy, and starts unread.
        Assert.Equal(DateTime.Now.Date.ToString("dd/MM/yyyy"), mensaje["Fecha"]);
        Assert.Equal(false, mensaje["Leido"]);
    }

    [Fact]
    public void Un_segundo_mensaje_va_tras_el_primero()
    {
        string ruta = Ayuda.Unico("chat");
        Anfitrion anfitrion = Chat(out _);

        foreach (string texto in new[] { "uno", "dos" })
        {
            anfitrion.Ejecutar("set Mensaje_Enviar " + texto);
            anfitrion.Ejecutar("click Enviar " + ruta);
        }

        List<object> mensajes = (List<object>)Ayuda.Leer(ruta);
        // The second send is appended after the first, so the list keeps sending order.
        Assert.Equal(new[] { "uno", "dos" }, mensajes.ConvertAll(m => ((Dictionary<string, object>)m)["Mensaje"]));
    }

    [Fact]
    public void El_aviso_aparece_con_un_mensaje_nuevo_y_el_chat_lo_apaga()
    {
        Anfitrion anfitrion = Chat(out string id);
        Enviar_Mensaje chat = (Enviar_Mensaje)anfitrion.Guion;
        anfitrion.Ejecutar("click Interfaz Chat");
        Assert.False(chat.Not_Mensaje.gameObject.activeSelf);

        // The write alone, with no further input, sets Mensaje_New and shows the notice.
        Ayuda.Escribir(id + "/0/Hay_Mensaje", true);
        Assert.True(chat.Mensaje_New);
        Assert.True(chat.Not_Mensaje.gameObject.activeSelf);

        anfitrion.Ejecutar("click Interfaz Chat");
        Assert.False(chat.Not_Mensaje.gameObject.activeSelf);
        // Opening the chat also writes Hay_Mensaje back to false.
        Assert.Equal(false, Ayuda.Leer(id + "/0/Hay_Mensaje"));
    }
}
