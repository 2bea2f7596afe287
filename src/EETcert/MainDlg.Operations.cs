/*
 * Flag values that name each step of programming a register, so warnings and errors can say which
 * step failed. The combined members cover one text-logo record that carries several of TextLogo,
 * Tpn and EcrId.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Telbetec.EETcert {
    sealed partial class MainDlg {
        
        [Flags]
        [SuppressMessage("Gendarme.Rules.Design",
                         "FlagsShouldNotDefineAZeroValueRule",
                         Justification = "Mismatched rule")]
        enum Operations {
            None = 0x00,
            Connect = 0x01,
            Close = 0x02,
            TextLogo = 0x04,
            Tpn = 0x08,
            EcrId = 0x10,
            BusinessPremisesId = 0x20,
            NonPayerOfVat = 0x40,
            LogoTpn = TextLogo | Tpn,
            LogoEcrId = TextLogo | EcrId,
            TpnEcrId = Tpn | EcrId,
            EcrUserIdent = TextLogo | Tpn | EcrId
        }
    }
}
