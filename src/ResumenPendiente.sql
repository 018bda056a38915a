CREATE TABLE [ResumenPendiente] (
  [EmpresaId] numeric(18) NOT NULL,
  [ResumenPendienteFecha] date NOT NULL,
  [ResumenPendienteGenerar] smallint NOT NULL,
  [ResumenPendienteSecuencia] smallint NOT NULL,
  PRIMARY KEY ([EmpresaId], [ResumenPendienteFecha])
);
