#!/usr/bin/env bash
# Starts one program (api, cancela-reserva, agendamento-consulta or sollevio) from its build, in a
# working folder of its own under .run/ that holds its appsettings.json and the code's temp folders
# (c:\smart\temp), with the back-office stand-in loaded through DOTNET_STARTUP_HOOKS.
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
case "${1:-}" in
    api) pasta=Agenda.Api; dll=Agenda.Api.dll; args=(--urls http://127.0.0.1:5000)
        export ASPNETCORE_ENVIRONMENT="${ASPNETCORE_ENVIRONMENT:-Development}" ;;
    cancela-reserva) pasta=WorkerCancelaReserva; dll=WorkerCancelaReserva.dll; args=() ;;
    agendamento-consulta) pasta=WorkerAgendamentoConsultaServices; dll=WorkerAgendamentoConsultaServices.dll; args=() ;;
    sollevio) exec dotnet "$raiz/stubs/SolleVio/bin/Debug/net10.0/SolleVioStandIn.dll" --urls http://127.0.0.1:5100 ;;
    *) echo "uso: $0 api|cancela-reserva|agendamento-consulta|sollevio" >&2; exit 2 ;;
esac
trabalho="$raiz/.run/$1"
mkdir -p "$trabalho/c:/smart/temp" "$trabalho/c:\\smart\\temp\\"
cp "$raiz/$pasta/appsettings.json" "$trabalho/"
cd "$trabalho"
export DOTNET_STARTUP_HOOKS="$raiz/stubs/BackOffice/bin/Debug/net10.0/BackOfficeStandIn.dll"
exec dotnet "$raiz/$pasta/bin/Debug/net10.0/$dll" "${args[@]}"
