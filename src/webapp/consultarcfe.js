/* ConsultarCFE's client definitions: the column titles of Grid1 (the i-th title goes with the i-th cell of a row). */
gx.grids.Grid1 = { titles: ["Empresa", "Fecha de Alta", "E/I-IdInstalacion-NroInterno", "Fecha", "Tipo CFE", "Serie", "Consultar", "Nro.Doc", "Nombre o Razon Social", "Doc.Receptor", "Moneda", "Monto "] };
