using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class AddCustomerShippingAddress
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("Documents", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("Documents");
                });

            modelBuilder.Entity("StockLocations", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsVirtual")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("StockLocations");
                });

            modelBuilder.Entity("WarehouseTransactions", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("FromStockLocationId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ToStockLocationId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("FromStockLocationId");

                    b.HasIndex("ToStockLocationId");

                    b.ToTable("WarehouseTransactions");
                });

            modelBuilder.Entity("WarehouseTransactions", b =>
                {
                    b.HasOne("StockLocations", null)
                        .WithMany()
                        .HasForeignKey("FromStockLocationId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("StockLocations", null)
                        .WithMany()
                        .HasForeignKey("ToStockLocationId")
                        .OnDelete(DeleteBehavior.SetNull);
                });
        }
    }
}
