namespace LanteNo.Wydruk
{
    /// <summary>
    /// Sekcje pliku językowego używane przez wydruk.
    /// </summary>
    enum GroupName
    {
        ControlEVSE,
    }

    /// <summary>
    /// Klucze pliku językowego w sekcji ControlEVSE (nazwy kontrolek).
    /// </summary>
    enum GroupItem
    {
        DevicesComboBox,
        checkBoxAnotherConnector,
        checkBoxCOMBO2,
        checkBoxPlug,
        checkBoxSocket,
        checkBoxTYP2Connector,
        labelChargingMaximumCurrent,
        labelChargingPointsCount,
        labelConnectionType,
        labelDeviceType,
        labelEipaIdendity,
        labelFabricalNumber,
        labelHeight,
        labelHeightAboveGround,
        labelIP,
        labelInputPower,
        labelLatitude,
        labelOutputVoltageRange,
        labelOutputVoltageType,
        labelPointParametersTitle,
        labelSupplyNetSystem,
        labelTemperatureRange,
        labelType,
        labelVoltageOfSupplyNet,
        pageDeviceType,
        pageDiffrentInformation,
        pageParameterInput,
        pagePlugPointers,
    }
}
