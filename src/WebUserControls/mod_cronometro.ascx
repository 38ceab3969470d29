<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_cronometro.ascx.cs" Inherits="ScheMe.WebUserControls.mod_cronometro" %>
<div>
    Tempo: <span>00:00.0</span>
    <button type="button" onclick="crono(this,'start')">Avvia</button>
    <button type="button" onclick="crono(this,'stop')">Ferma</button>
    <button type="button" onclick="crono(this,'reset')">Azzera</button>
</div>
<script>
    function crono(b, c) {
        var d = b.parentNode, n = Date.now();
        d.acc = d.acc || 0;
        if (c == 'start' && !d.iv) { d.t0 = n; d.iv = setInterval(function () { crono(b, ''); }, 100); }
        if (c == 'stop' && d.iv) { clearInterval(d.iv); d.iv = 0; d.acc += n - d.t0; }
        if (c == 'reset') { d.acc = 0; d.t0 = n; }
        var ms = d.acc + (d.iv ? n - d.t0 : 0), s = Math.floor(ms / 1000);
        d.querySelector('span').textContent = ('0' + Math.floor(s / 60)).slice(-2) + ':' + ('0' + s % 60).slice(-2) + '.' + Math.floor(ms % 1000 / 100);
    }
</script>
